/*
 * On a press, vibrates, plays any AudioSource, then activates toEnable and deactivates toDisable,
 * skipping null entries; an object in both lists ends inactive because disabling runs second.
 */
using UnityEngine;

public class music_enable_disable_Script : MonoBehaviour
{

	public GameObject[] toEnable;
	public GameObject[] toDisable;

	// Use this for initialization
	void Start()
	{

	}

	void OnMouseDown()
	{
		Vibration.Vibrate(50);
		if (GetComponent<AudioSource>() != null)
		{
			GetComponent<AudioSource>().Play();
		}
		foreach (GameObject item in toEnable)
		{
			if (item != null)
			{
				item.SetActive(true);
			}
		}
		foreach (GameObject item in toDisable)
		{
			if (item != null)
			{
				item.SetActive(false);
			}
		}
	}
}
