using UnityEngine;

public class updateChar_SPA : MonoBehaviour {

	public GameObject set;

	// Use this for initialization
	void Start () {
		// Refreshes the character from saved prefs when the scene starts.
		set.GetComponent<characterPrefs>().UpdateCharacter();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
