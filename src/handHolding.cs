/*
 * Shows the marker objects when this object is pressed. With useTimer they stay visible for timer
 * seconds and ignore release; otherwise releasing hides them. delAfterAnim and targetReached also
 * hide them through disableHandHolding.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class handHolding : MonoBehaviour
{

	public GameObject[] markers;

	public float timer;

	public bool useTimer;


	void OnMouseDown()
	{
		if (useTimer)
		{
			foreach (GameObject item in markers)
			{
				item.SetActive(true);
			}
			StartCoroutine(Timer());

		}
		else
		{
			foreach (GameObject item in markers)
			{
				item.SetActive(true);
			}
		}


	}

	void OnMouseUp()
	{
		if (!useTimer)
		{
			disableHandHolding();
		}
	}

	public void disableHandHolding()
	{
		foreach (GameObject item in markers)
		{
			item.SetActive(false);
		}
	}

	IEnumerator Timer()
	{
		yield return new WaitForSeconds(timer);
		disableHandHolding();

	}
}
