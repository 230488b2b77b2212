/*
 * Handles a prop that reacts when the target object enters its trigger: it plays its own animation
 * or starts the target's, hides the handHolding markers and deactivates itself. With write set, it
 * also stores the cosmetic choice tied to its GameObject name in PlayerPrefs and has the
 * characterManager object redraw the character. OnEnable resets the animator, the collider and the
 * position, so the prop can be shown again and reused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class targetReached : MonoBehaviour
{

	public GameObject target;

	public float waitTime;

	/// <summary>
	/// Objects started, and with destroy also destroyed, after waitTime; they are used only on the
	/// path where this object has its own Animator.
	/// </summary>
	public GameObject[] targets;

	public bool destroy;

	/// <summary>
	/// WritePrefs runs only at the end of the animated path; the branch without an own Animator
	/// never writes.
	/// </summary>
	public bool write;

	/// <summary>
	/// Recorded in Awake, before the first OnEnable. OnEnable moves the prop back here whenever it is
	/// shown.
	/// </summary>
	Vector2 spawn;
	void Awake()
	{
		spawn = transform.position;

	}

	void OnEnable()
	{
		Debug.Log("Enabled");
		if (GetComponent<Animator>() != null)
		{
			// Kept off until a trigger starts playAnim, so each showing begins unanimated.
			GetComponent<Animator>().enabled = false;
		}
		if (GetComponent<BoxCollider2D>() != null)
		{
			GetComponent<BoxCollider2D>().enabled = true;
		}
		transform.position = spawn;
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log("trigger");

		if (other.gameObject.Equals(target.gameObject))
		{
			Debug.Log("target");
			if (GetComponent<Animator>() != null)
			{
				Debug.Log("playingAnim");
				StartCoroutine(playAnim());
			}
			else
			{
				// Without an own Animator, the target's Animator is started at once instead, so
				// the target must have one.
				target.GetComponent<Animator>().enabled = true;

				GetComponent<handHolding>().disableHandHolding();
				gameObject.SetActive(false);
			}

		}


	}

	IEnumerator playAnim()
	{

		GetComponent<Animator>().enabled = true;
		// The collider is disabled before the wait, so further trigger entries during the
		// animation cannot start another coroutine.
		GetComponent<BoxCollider2D>().enabled = false;

		yield return new WaitForSeconds(waitTime);
		foreach (GameObject item in targets)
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

		yield return new WaitForSeconds(1.0f);
		GetComponent<handHolding>().disableHandHolding();
		if (write)
		{
			WritePrefs();
		}
		// Deactivation comes last; showing the prop again runs OnEnable, which restores the spawn
		// position and the collider.
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Maps the prop's exact name to three lip or brow sprite names, e.g. lipstickprop_Red stores
	/// lip_red1 to lip_red3 under lip1 to lip3. A name matching none of the eight cases writes
	/// nothing, but the character is still redrawn.
	/// </summary>
	public void WritePrefs()
	{
		if (gameObject.name != null)
		{
			Debug.Log(gameObject.name);

			//Lipstick 1
			if (gameObject.name == "lipstickprop_Pink")
			{
				PlayerPrefs.SetString("lip1", "lip_pink1");
				PlayerPrefs.SetString("lip2", "lip_pink2");
				PlayerPrefs.SetString("lip3", "lip_pink3");
				PlayerPrefs.Save();
			}

			//Lipstick 2
			if (gameObject.name == "lipstickprop_Purple")
			{
				PlayerPrefs.SetString("lip1", "lip_purple1");
				PlayerPrefs.SetString("lip2", "lip_purple2");
				PlayerPrefs.SetString("lip3", "lip_purple3");
				PlayerPrefs.Save();
			}

			//Lipstick 3
			if (gameObject.name == "lipstickprop_Red")
			{
				PlayerPrefs.SetString("lip1", "lip_red1");
				PlayerPrefs.SetString("lip2", "lip_red2");
				PlayerPrefs.SetString("lip3", "lip_red3");
				PlayerPrefs.Save();
			}

			//Lipstick 4
			if (gameObject.name == "lipstickprop_Blue")
			{
				PlayerPrefs.SetString("lip1", "lip_blue1");
				PlayerPrefs.SetString("lip2", "lip_blue2");
				PlayerPrefs.SetString("lip3", "lip_blue3");
				PlayerPrefs.Save();
			}

			//EYEBROWS
			if (gameObject.name == "browprop_1")
			{
				PlayerPrefs.SetString("brow1", "eye_brow1_1");
				PlayerPrefs.SetString("brow2", "eye_brow1_2");
				PlayerPrefs.SetString("brow3", "eye_brow1_3");
				PlayerPrefs.Save();
			}
			if (gameObject.name == "browprop_2")
			{
				PlayerPrefs.SetString("brow1", "eye_brow2_1");
				PlayerPrefs.SetString("brow2", "eye_brow2_2");
				PlayerPrefs.SetString("brow3", "eye_brow2_3");
				PlayerPrefs.Save();
			}
			if (gameObject.name == "browprop_3")
			{
				PlayerPrefs.SetString("brow1", "eye_brow3_1");
				PlayerPrefs.SetString("brow2", "eye_brow3_2");
				PlayerPrefs.SetString("brow3", "eye_brow3_3");
				PlayerPrefs.Save();

			}
			if (gameObject.name == "browprop_4")
			{
				PlayerPrefs.SetString("brow1", "eye_brow4_1");
				PlayerPrefs.SetString("brow2", "eye_brow4_2");
				PlayerPrefs.SetString("brow3", "eye_brow4_3");
				PlayerPrefs.Save();
			}



			// Finds the scene object named characterManager on every call; it must exist and carry
			// characterPrefs, whose UpdateCharacter then reads the keys just written.
			GameObject.Find("characterManager").GetComponent<characterPrefs>().UpdateCharacter();

		}
	}


}
