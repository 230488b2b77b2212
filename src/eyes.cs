/*
 * Clicking an eye swatch plays the optional aud and the attached sound, then saves matching left
 * and right eye sprite names under "eye_L" and "eye_R". It then asks the characterManager's
 * characterPrefs to redraw. A name outside the four colours saves nothing but still redraws.
 */
using UnityEngine;

public class eyes : MonoBehaviour {

	public AudioSource aud;

	void OnMouseDown(){

		if (aud != null) {
			aud.Play();
				}
		if(gameObject.GetComponent<AudioSource>() != null){
			
			gameObject.GetComponent<AudioSource>().Play();
			
		}

		if (gameObject.name != null) {
			Debug.Log (gameObject.name);
			// For example, "eyes_blue" stores "eye_L_blue" and "eye_R_blue".
			if(gameObject.name == "eyes_pink"){
				
				PlayerPrefs.SetString("eye_L", "eye_L_pink");
				PlayerPrefs.SetString("eye_R", "eye_R_pink");
				PlayerPrefs.Save();
				
			}
			if(gameObject.name == "eyes_purple"){
				
				PlayerPrefs.SetString("eye_L", "eye_L_purple");
				PlayerPrefs.SetString("eye_R", "eye_R_purple");
				PlayerPrefs.Save();

			}
			if(gameObject.name == "eyes_blue"){
				
				PlayerPrefs.SetString("eye_L", "eye_L_blue");
				PlayerPrefs.SetString("eye_R", "eye_R_blue");
				PlayerPrefs.Save();

			}
			if(gameObject.name == "eyes_green"){
				
				PlayerPrefs.SetString("eye_L", "eye_L_green");
				PlayerPrefs.SetString("eye_R", "eye_R_green");
				PlayerPrefs.Save();

			}
			GameObject.Find("characterManager").GetComponent<characterPrefs>().UpdateCharacter();
		}
	}


}
