/*
 * When the configured target enters this trigger, waits waitTime seconds, disables this collider,
 * starts the Animator on each listed target and optionally destroys them, then half a second later
 * hides the handHolding markers and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class delAfterAnim : MonoBehaviour
{

	public GameObject target;

	public float waitTime;

	public GameObject[] targets;

	public bool destroy;


	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log("trigger");

		if (other.gameObject.Equals(target.gameObject))
		{
			Debug.Log("target");
			StartCoroutine(playAnim());
		}


	}

	IEnumerator playAnim()
	{

		yield return new WaitForSeconds(waitTime);
		GetComponent<BoxCollider2D>().enabled = false;
		foreach (GameObject item in targets)
		{
			if (item != null)
			{
				if (item.GetComponent<Animator>() != null)
				{
					item.GetComponent<Animator>().enabled = true;
				}
				if (destroy)
				{
					Destroy(item.transform.gameObject);
				}
			}
		}

		yield return new WaitForSeconds(.5f);
		// Requires a handHolding component on this same object.
		GetComponent<handHolding>().disableHandHolding();
		Destroy(transform.gameObject);
	}


}
