/*
 * loadLevel plays the sound, vibrates, starts the "SplashScreen_in" slide-in and loads the scene
 * named by level two seconds later. Start finds the splash by name, so loadLevel needs Start to
 * have run first.
 */
using UnityEngine;
using System.Collections;

public class selection_levelLoader : MonoBehaviour {


	
		public GameObject Splash;
		
		public Animator SplashAnimator;
		public string level;

	// Use this for initialization
	void Start () {

		Splash = GameObject.Find ("SplashScreen_in");
		
		SplashAnimator = Splash.GetComponent<Animator>();
		
		
	}
	
	public void loadLevel(){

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
		
		Application.LoadLevel(level);
		
	}

}
