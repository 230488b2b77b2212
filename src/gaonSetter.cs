/*
 * On start, reads the sprite name saved under "gaon" and calls update on each listed object whose
 * clothChanger sprite has that name.
 */
using UnityEngine;

public class gaonSetter : MonoBehaviour {
	private string nameofSprite;
	public GameObject[] gaons;

	// Use this for initialization
	void Start () {
	  nameofSprite=PlayerPrefs.GetString("gaon");
	  Debug.Log(nameofSprite);
		foreach(GameObject gaon in gaons)
		{
		  Sprite gaonSprite=gaon.GetComponent<clothChanger>().toChangeSprite;
		  // Names must match exactly, and every matching object is applied in array order.
		  if(gaonSprite.name.Equals(this.nameofSprite))
		  {
		    Debug.Log("True Goan");
		    gaon.GetComponent<clothChanger>().update();
		  }
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	  
	}
}
