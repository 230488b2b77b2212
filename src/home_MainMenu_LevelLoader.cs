/*
 * On click, plays the sound, vibrates, enables the "SplashScreen_in" animator and sets movein,
 * then loads "mainMenu" two seconds later. Start looks Splash up by name, replacing any Inspector
 * value.
 */
using UnityEngine;
using System.Collections;

public class home_MainMenu_LevelLoader : MonoBehaviour {

	public GameObject Splash;

	private Animator SplashAnimator;
	
	// Use this for initialization
	void Start () {
	
		Splash = GameObject.Find ("SplashScreen_in");
		SplashAnimator = Splash.GetComponent<Animator>();
	}

	void OnMouseDown(){
		
		if(gameObject.GetComponent<AudioSource>() != null){
			
			gameObject.GetComponent<AudioSource>().Play();
			
		}
		
		Vibration.Vibrate( 50 );
		
		SplashAnimator.enabled = true;
		SplashAnimator.SetBool("movein", true);
		StartCoroutine(LoadLevel());
		
	}

	IEnumerator LoadLevel(){
		
		yield return new WaitForSeconds(2);
		
		Application.LoadLevel("mainMenu");
		
	}
}
