/*
 * Plays the attached sound only while the mouse button is held on this object.
 */
using UnityEngine;

public class showerSound : MonoBehaviour {

	void OnMouseDown(){

		GetComponent<AudioSource>().Play();
	}

	void OnMouseUp(){
		
		GetComponent<AudioSource>().Stop();
	}
}
