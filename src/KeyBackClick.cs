/*
 * On Android, the Escape key shows the exit object, and clicks on objects named "yes" or "no" quit
 * the app or hide that exit object again.
 */
using UnityEngine;

public class KeyBackClick : MonoBehaviour {

  private ShowAdmob obj;
  public GameObject exit;
	// Use this for initialization
	void Start () {
	  			
	}
	
	// Update is called once per frame
	void Update () {
	   
	  if(Application.platform == RuntimePlatform.Android)
	  {
		  if(Input.GetKeyDown(KeyCode.Escape))
		  {
		     exit.SetActive(true);
		  }
      }
	}
	
	void OnMouseDown()
	{
	  if(Application.platform == RuntimePlatform.Android)
	  {
	    // The clicked object's own name selects the action, and any other name does nothing.
	    if(gameObject.name.Equals("yes"))
		{  
		  Application.Quit();
		}
		
		if(gameObject.name.Equals("no"))
		{  
		  exit.SetActive(false);
		}
	   }
	}
}
