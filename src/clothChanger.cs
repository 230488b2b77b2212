/*
 * Puts the chosen sprite on the target object's SpriteRenderer, can move the object, and stores
 * the sprite's name in PlayerPrefs under partName so the choice lasts. change first plays any
 * sounds and then does these steps; update does the same steps without sound.
 */
using UnityEngine;

public class clothChanger : MonoBehaviour {

	public GameObject toChange;
	public Sprite toChangeSprite;
	public string partName;
	public Vector2 location;
	public bool useLocations;
	public AudioSource aud;

	public void change() {
	  Debug.Log("PlayingSound");
	  if(aud != null)
	  {
	    aud.Play();
	  }
		if(GetComponent<AudioSource>()!=null)
		{
		GetComponent<AudioSource>().Play();
		}
		Vibration.Vibrate(50);
		toChange.GetComponent<SpriteRenderer>().sprite = toChangeSprite;
		if (useLocations){
			// localPosition is a Vector3, so the Vector2 is widened to (x, y, 0).
			toChange.transform.localPosition = location;
		}
		// gaonSetter reads the key "gaon" and matches the stored name against these sprite names.
		PlayerPrefs.SetString(partName, toChangeSprite.name);
		Debug.Log ("Setting " + partName + " to " + toChangeSprite.name);
		PlayerPrefs.Save ();
		Debug.Log ("saved");
		Debug.Log ("Testing: " + PlayerPrefs.GetString (partName));
	}

	/// <summary>
	/// gaonSetter calls this on start to put a saved choice back, and it writes the same
	/// PlayerPrefs value again.
	/// </summary>
	public void update(){
		Vibration.Vibrate(50);
		toChange.GetComponent<SpriteRenderer>().sprite = toChangeSprite;
		if (useLocations){
			toChange.transform.localPosition = location;
		}
		PlayerPrefs.SetString(partName, toChangeSprite.name);
		Debug.Log ("Setting " + partName + " to " + toChangeSprite.name);
		PlayerPrefs.Save ();
		Debug.Log ("saved");
		Debug.Log ("Testing: " + PlayerPrefs.GetString (partName));
	}
}
