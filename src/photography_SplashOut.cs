using UnityEngine;

public class photography_SplashOut : MonoBehaviour {
 
  public GameObject Splash;
  private Animator SplashAnimator;
  
	// Use this for initialization
	void Start () {
		// Replaces the inspector value; needs an object named "SplashScreen" with an Animator.
		Splash = GameObject.Find ("SplashScreen");
		SplashAnimator = Splash.GetComponent<Animator>();
	  SplashAnimator.SetBool ("movein", false);
	  SplashAnimator.SetBool ("moveout", true);
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
