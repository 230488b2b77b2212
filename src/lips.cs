using UnityEngine;

/// <summary>
/// Holds references to lip objects; no behaviour yet.
/// </summary>
public class lips : MonoBehaviour {

	public GameObject lipstickPink;
	public GameObject lipstickPurple;
	public GameObject lipstickBlue;
	public GameObject lipstickRed;

	public GameObject glossPink;
	public GameObject glossPurple;
	public GameObject glossGreen;
	public GameObject glossRed;


	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
