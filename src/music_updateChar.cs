using UnityEngine;

public class music_updateChar : MonoBehaviour
{
	public GameObject charManager;
	// Use this for initialization
	void Start()
	{
		// Applies the saved look when the scene starts. charManager must carry characterPrefs.
		charManager.GetComponent<characterPrefs>().UpdateCharacter();
	}

	// Update is called once per frame
	void Update()
	{

	}
}
