using UnityEngine;

/// <summary>
/// Plays the splash-out animation as soon as the home scene starts, revealing the scene.
/// </summary>
public class home_splashOut : MonoBehaviour {


	public GameObject Splash;
	
	private Animator SplashAnimator;
	
	// Use this for initialization
	void Start () {
	
		
		Splash = GameObject.Find ("SplashScreen_out");
		
		SplashAnimator = Splash.GetComponent<Animator>();
		
		SplashAnimator.SetBool("moveout", true);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
