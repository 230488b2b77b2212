/*
 * On a click, hides every SpriteRenderer under UI and saves a screenshot of photoArea. It then
 * fades, waits one second, fades back and turns the same renderers on again.
 */
using UnityEngine;
using System.Collections;

public class photography_takeScreenshot : MonoBehaviour {
  /// <summary>
  /// x and y keep their default of 0, so the capture starts at the screen's corner.
  /// </summary>
  Rect photoArea;
  
  public GameObject UI;
  public SpriteRenderer[] UIParts;
  
  public GameObject fade;
  
  public AudioSource aud; 
  public AudioClip audClip; 
	
	void OnMouseDown () {
	    //take picture
	   aud.clip = audClip;
	   
	   photoArea.width = Screen.width;
	   // Integer division matches widths 900–1799 or 1080–2159; width 1080 gives 1080 - 10*10 =
	   // 980. Other widths keep the whole width.
	   if (Screen.width/1080 == 1 || Screen.width/900==1)
	   {
	    photoArea.width = Screen.width - ((Screen.width / 100)*10);
	   }
	   
	   photoArea.height=Screen.height;
	   //hide UI
	   UIParts = UI.GetComponentsInChildren<SpriteRenderer>();
	   // UIParts is kept in a field so the coroutine can turn the same renderers back on.
	   foreach (SpriteRenderer ps in UIParts)
	   {
	    ps.enabled=false;
	   }
	   //play effects
	   Vibration.Vibrate(50);
	   //screenshot save
	   ScreenshotManager.SaveScreenshot("musicIdol", "MusicIdol", "jpeg", photoArea);
	   // The coroutine starts after SaveScreenshot is called, so the UI is still hidden while that
	   // call runs.
	   StartCoroutine(activeUI());
	   //show ui
	   
	}
	
	IEnumerator activeUI(){
	  aud.Play();
	  fade.GetComponent<Fading>().BeginFade(1);
	  
	  // The fade arguments 1 and -1 frame a one second pause before the UI returns.
	  yield return new WaitForSeconds(1);
	  
	  fade.GetComponent<Fading>().BeginFade(-1);
	  foreach (SpriteRenderer ps in UIParts)
	   {
	    ps.enabled=true;
        
	   }
	}
}
