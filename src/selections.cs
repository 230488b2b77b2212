using UnityEngine;

public class selections : MonoBehaviour {

	public GameObject selection;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows the assigned selection object on tap; it is never hidden here.
	/// </summary>
	void OnMouseDown() {

		selection.SetActive(true);

	}
}
