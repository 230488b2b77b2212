/*
 * Plays this object's AudioSource if it has one, then activates each object in toEnable and
 * deactivates each object in toDisable.
 */
using UnityEngine;

public class UI_enable_disable_Script : MonoBehaviour {

	public GameObject[] toEnable;
	public GameObject[] toDisable;

	// Use this for initialization
	void Start () {

	}

	public void Event () {
		if (GetComponent<AudioSource>() != null) {
			GetComponent<AudioSource>().Play();
		}

		foreach (GameObject enableObject in toEnable) {
			enableObject.SetActive (true);
		}

		// Disabling runs after enabling, so an object listed in both arrays ends up inactive.
		foreach (GameObject disableObject in toDisable) {
			disableObject.SetActive (false);
		}
	}

}
