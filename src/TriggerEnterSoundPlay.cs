/*
 * When target enters this trigger, plays the optional aud at once and this object's own
 * AudioSource either immediately or after delayTime. Any collider leaving stops the own source.
 */
using UnityEngine;
using System.Collections;

public class TriggerEnterSoundPlay : MonoBehaviour {

	public GameObject target;
	public bool useDelay;
	public float delayTime;

	public AudioSource aud;
	void OnTriggerEnter2D(Collider2D other){

		if(other.gameObject.Equals(target.gameObject)){

			if(aud!=null){
				aud.Play();
			}

			if(!useDelay){
				GetComponent<AudioSource>().Play();
			}
			else{
				StartCoroutine(delay());

			}


		}

	}

	void OnTriggerExit2D(Collider2D other){

		GetComponent<AudioSource>().Stop();
		
	}
	
	IEnumerator delay(){
		
		yield return new WaitForSeconds(delayTime);
		GetComponent<AudioSource>().Play();

	}

}
