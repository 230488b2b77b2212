using UnityEngine;

public class spawn : MonoBehaviour {

	public GameObject SpawnObject;
	public GameObject RefPositionObject;

	public GameObject Key;

	public bool Spawn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// The key is set to miss when the note appears, so a tap before any window scores a miss.
		if(Spawn){

			Key.GetComponent<KeyScore>().miss = true;
			Spawn = false;
			Instantiate(SpawnObject,RefPositionObject.transform.position, Quaternion.identity);
		}

	}
}
