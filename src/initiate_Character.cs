/*
 * On scene start, writes an empty string under each of sixteen character keys: body, face, lip,
 * eye, brow, outfit and expression. It saves them so later reads find empty values rather than an
 * earlier session's choices.
 */
using UnityEngine;

public class initiate_Character : MonoBehaviour {

	// Use this for initialization
	void Start () {

		PlayerPrefs.SetString("body","");
		PlayerPrefs.SetString("hair","");
		PlayerPrefs.SetString("gaon","");
		PlayerPrefs.SetString("skirt","");
		PlayerPrefs.SetString("top","");
		PlayerPrefs.SetString("lip1","");
		PlayerPrefs.SetString("lip2","");
		PlayerPrefs.SetString("lip3","");
		PlayerPrefs.SetString("eye_L","");
		PlayerPrefs.SetString("eye_R","");
		PlayerPrefs.SetString("brow1","");
		PlayerPrefs.SetString("brow2","");
		PlayerPrefs.SetString("brow3","");
		PlayerPrefs.SetString("necklace","");
		PlayerPrefs.SetString("shoes","");
		PlayerPrefs.SetString("expressions","");
		PlayerPrefs.Save();
	
	}
}
