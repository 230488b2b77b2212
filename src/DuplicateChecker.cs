/*
 * Keeps only one background music object and one splash screen when a scene brings in another
 * copy, repeating the check in both Awake and Start. Only a count of exactly two triggers a
 * removal. The object removed is the one GameObject.Find returns by the name "bg_music" or
 * "SplashScreen", which need not be the newly loaded one.
 */
using UnityEngine;


public class DuplicateChecker : MonoBehaviour {


	GameObject[] SplashScreens;
	GameObject[] aud;

	// Use this for initialization
	void Start (){
		
		aud = GameObject.FindGameObjectsWithTag ("bg_music");
		
		
		if (aud.Length == 2) {
			
			Destroy (GameObject.Find("bg_music").transform.gameObject);
			
		} 

		SplashScreens = GameObject.FindGameObjectsWithTag ("splash");

		if (SplashScreens.Length == 2) {
			
			Destroy (GameObject.Find("SplashScreen").transform.gameObject);
			
		}
		SplashScreens = GameObject.FindGameObjectsWithTag ("splash");

	}

	void Awake () {
		
		aud = GameObject.FindGameObjectsWithTag ("bg_music");
		
		
		if (aud.Length == 2) {
			
			Destroy (GameObject.Find("bg_music").transform.gameObject);
			
		} 
		
		SplashScreens = GameObject.FindGameObjectsWithTag ("splash");
		
		if (SplashScreens.Length == 2) {
			
			Destroy (GameObject.Find("SplashScreen").transform.gameObject);
			
		}
		
		SplashScreens = GameObject.FindGameObjectsWithTag ("splash");
		
	}
	
	// Update is called once per frame
	void Update (){

	}
}
