/*
 * Chains buttons: a click plays the sound and activates every non-null prop. It disables and tints
 * this button with deactive, and, if NextButton is set, enables it and tints nButton with active.
 */
using UnityEngine;

public class enableNextButton : MonoBehaviour {
	
	public BoxCollider2D ThisButton;
	public BoxCollider2D NextButton;

	public Color active;
	public Color deactive;
	public GameObject nButton;

	public GameObject[] prop;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown(){
		
		if(gameObject.GetComponent<AudioSource>() != null){
			
			gameObject.GetComponent<AudioSource>().Play();
			
		}
		foreach(GameObject p in prop){
			if(p!=null){
				p.SetActive(true);
			}
		}

		ThisButton.enabled = false;

		if(NextButton != null){
			NextButton.enabled = true;

			nButton.GetComponent<SpriteRenderer>().color = active;
		}

		GetComponent<SpriteRenderer>().color = deactive;
	}
	
}
