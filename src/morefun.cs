using UnityEngine;


public class morefun : MonoBehaviour {

	// Use this for initialization
	void Start () {


		
	}
	
	// Update is called once per frame
	void Update () {


		
	}

	void OnMouseUp()
	{

		// Object names must be exactly "rate us" or "more fun"; any other does nothing.
		if(gameObject.name=="rate us")
		{
			Application.OpenURL( "https://play.google.com/store/apps/details?id=com.zalneno.music.idol");
		}

		if(gameObject.name=="more fun")
		{
			Application.OpenURL( "https://play.google.com/store/apps/developer?id=Zalneno%20Games&hl=en");
		}
	}
}
