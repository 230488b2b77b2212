/*
 * On scene start, finds "SplashScreen_out" by name and sets its animator's moveout flag to play
 * the slide-out.
 */
using UnityEngine;

public class selection_SplashOut : MonoBehaviour {

	public GameObject Splash;
	
	private Animator SplashAnimator;
	
	// Use this for initialization
	void Start () {
	
		
		Splash = GameObject.Find ("SplashScreen_out");
		
		SplashAnimator = Splash.GetComponent<Animator>();
		
		SplashAnimator.SetBool("moveout", true);
	
	}
	
}
