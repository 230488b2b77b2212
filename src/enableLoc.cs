/*
 * Pins this object to the local position spawn each frame and on enable, releasing it only while
 * the mouse is held on it.
 */
using UnityEngine;

public class enableLoc : MonoBehaviour {

	public Vector2 spawn;
	bool origPos = true;
	
	// Update is called once per frame
	void Update () {
		if(origPos){
			transform.localPosition = spawn;
			
		}
	
	}

	void OnMouseDown(){
		
		origPos = false;
	}

	void OnMouseUp(){
		
		origPos = true;
	}

	void OnEnable(){
		Debug.Log ("SettingPos");
		transform.localPosition = spawn;
	}
}
