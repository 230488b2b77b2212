/*
 * On click, spawns one note each in the pink, red and blue lanes through their spawn flags, and
 * hides the three grade labels.
 */
using UnityEngine;

public class test : MonoBehaviour {

	public GameObject pink;
	public GameObject red;
	public GameObject blue;
	
	public GameObject perf;
	public GameObject coolf;
	public GameObject missf;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}


	void OnMouseDown(){

		pink.GetComponent<spawn>().Spawn = true;
		red.GetComponent<spawn>().Spawn = true;
		blue.GetComponent<spawn>().Spawn = true;
		perf.SetActive(false);
		coolf.SetActive(false);
		missf.SetActive(false);
	}
}
