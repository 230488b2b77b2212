/*
 * On click, plays the attached sound if present, vibrates, and starts the slide-in on the
 * "SplashScreen_in" animator, which Start finds by name. It then loads the "selection" scene two
 * seconds later so the animation plays first. UpdatePreferences reads which of the four girl
 * objects is active.
 */
using UnityEngine;
using System.Collections;

public class home_Selection_LevelLoader : MonoBehaviour {

	GameObject Splash;
	
	Animator SplashAnimator;

	public GameObject girl1;
	public GameObject girl2;
	public GameObject girl3;
	public GameObject girl4;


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
		
		Application.LoadLevel("selection");
		
	}

	public void UpdatePreferences(){

		if(girl1.activeSelf){
		}
		if(girl2.activeSelf){
		}
		if(girl3.activeSelf){
		}
		if(girl4.activeSelf){
		}

	}
}
