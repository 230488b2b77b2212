using UnityEngine;

public class destroyNote : MonoBehaviour {
	public string tagName;

	public GameObject Key;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// A note of this lane reaching the end clears the key's flags so a late tap scores nothing,
	/// then destroys the note's parent.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){

		if(other.tag.Equals(tagName)){
			Key.GetComponent<KeyScore>().miss = false;
			Key.GetComponent<KeyScore>().cool = false;
			Key.GetComponent<KeyScore>().perfect = false;
			Destroy(other.transform.parent.transform.gameObject);
		}

	}

}
