/*
 * Grades one key's press against the note passing it, using three flags that other scripts also
 * write: spawn sets miss when a note appears, and destroyNote clears all three. Trigger colliders
 * named "lowerTrig" and "upperTrig" move the grade between miss, cool and perfect. Either a click
 * or the note leaving grades it, adding to the counters on calculator's score component, showing
 * one label and playing its clip.
 */
using UnityEngine;

public class KeyScore : MonoBehaviour {
	// Use this for initialization
	public bool perfect;
	public bool cool;
	public bool miss;
	public GameObject perfectObj;
	public GameObject coolObj;
	public GameObject missObj;

	public AudioClip audCool;
	public AudioClip audPerfect;
	public AudioClip audMiss;
	public GameObject calculator;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Entering raises the grade: "lowerTrig" turns miss into cool, then "upperTrig" turns cool
	/// into perfect.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){


		if (other.name.Equals("lowerTrig")){
			
			miss = false;
			cool = true;
			
		}

		if (other.name.Equals("upperTrig")){
			
			cool = false;
			perfect = true;
		}

	}

	/// <summary>
	/// Exiting lowers it again: leaving "lowerTrig" drops perfect to cool, and leaving "upperTrig"
	/// marks a miss and grades at once through set(), with no press.
	/// </summary>
	void OnTriggerExit2D(Collider2D other){
		
		if (other.name.Equals("lowerTrig")){
			
			perfect = false;
			cool = true;
			
		}
		
		if (other.name.Equals("upperTrig")){
			
			miss = true;
			cool = false;
			set();
		}
		
		
	}
	
	void OnMouseDown(){

		// With its collider off, the key takes no more clicks or trigger events until Spawner
		// enables it for the next note.
		GetComponent<BoxCollider2D>().enabled = false;
		Debug.Log("KeyPress");

		// The three checks are independent, so every flag that is true is counted, and the last
		// true one decides which label and clip remain.
		if(perfect){

			calculator.GetComponent<score>().pefect++;
			calculator.GetComponent<score>().total++;
			perfectObj.SetActive(true);
			coolObj.SetActive(false);
			missObj.SetActive(false);
			GetComponent<AudioSource>().clip = audPerfect; 
		}

		if(cool){

			calculator.GetComponent<score>().cool++;
			calculator.GetComponent<score>().total++;
			perfectObj.SetActive(false);
			coolObj.SetActive(true);
			missObj.SetActive(false);
			GetComponent<AudioSource>().clip = audCool; 
		}
		if(miss){

			calculator.GetComponent<score>().miss++;
			calculator.GetComponent<score>().total++;
			perfectObj.SetActive(false);
			coolObj.SetActive(false);
			missObj.SetActive(true);
			GetComponent<AudioSource>().clip = audMiss; 
		}

		if(GetComponent<AudioSource>() != null){
			
			// Stopping first makes the new grade sound restart from its beginning even if the
			// previous one is still playing.
			if(GetComponent<AudioSource>().isPlaying){
				
				GetComponent<AudioSource>().Stop();
				
			}
			
			GetComponent<AudioSource>().Play();
		}
		Vibration.Vibrate( 50 );

	}

	void set(){
		
		GetComponent<BoxCollider2D>().enabled = false;
		

		// Unlike OnMouseDown, a perfect here adds only to total and leaves pefect unchanged.
		if(perfect){
			
			calculator.GetComponent<score>().total++;
			perfectObj.SetActive(true);
			coolObj.SetActive(false);
			missObj.SetActive(false);
			GetComponent<AudioSource>().clip = audPerfect; 
		}
		
		if(cool){

			calculator.GetComponent<score>().cool++;
			calculator.GetComponent<score>().total++;
			perfectObj.SetActive(false);
			coolObj.SetActive(true);
			missObj.SetActive(false);
			GetComponent<AudioSource>().clip = audCool; 
		}
		if(miss){

			calculator.GetComponent<score>().total++;
			calculator.GetComponent<score>().miss++;
			perfectObj.SetActive(false);
			coolObj.SetActive(false);
			missObj.SetActive(true);
			GetComponent<AudioSource>().clip = audMiss; 
		}
		
		
		if(GetComponent<AudioSource>() != null){
			
			if(GetComponent<AudioSource>().isPlaying){
				
				GetComponent<AudioSource>().Stop();
				
			}
			
			GetComponent<AudioSource>().Play();
		}
		Vibration.Vibrate( 50 );

	}

}
