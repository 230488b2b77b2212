/*
 * On click, plays the attached sound if present, vibrates, saves a fixed default outfit under the
 * top, shoes, skirt and necklace keys, starts the splash slide-in, and loads the "home" scene two
 * seconds later so the animation can play first.
 */
using UnityEngine;
using System.Collections;

public class ButtonTrigger : MonoBehaviour {

	public GameObject Splash;
	public Animator SplashAnimator;
	// Use this for initialization
	void Start () {
	
		// Splash must be assigned in the Inspector, since its Animator is read here.
		SplashAnimator = Splash.GetComponent<Animator>();
		
	}
	
	void OnMouseDown(){
		
		if(gameObject.GetComponent<AudioSource>() != null){
		
			gameObject.GetComponent<AudioSource>().Play();
			
		}
		
		Vibration.Vibrate( 50 );
		PlayerPrefs.SetString("top", "top1");
		PlayerPrefs.SetString("shoes", "shoes_fancy_green");
		PlayerPrefs.SetString("skirt", "skirt6");
		PlayerPrefs.SetString("necklace", "necklace1");
		
		PlayerPrefs.Save();
		SplashAnimator.SetBool("movein", true);
		StartCoroutine(LoadLevel());
		
	}
	
	IEnumerator LoadLevel(){
		
			yield return new WaitForSeconds(2);
		
			Application.LoadLevel("home");
		
	}
}
