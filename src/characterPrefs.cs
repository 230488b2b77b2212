/*
 * Rebuilds the character's look from name strings saved in PlayerPrefs. For each part whose flag
 * is set, UpdateCharacter looks up the stored name in that part's sprite array and puts the match
 * on the part's SpriteRenderer. The hand sprite is derived from the body choice, and the hair is
 * also moved to one of four preset positions. targetReached.WritePrefs writes new choices and then
 * calls UpdateCharacter, and music_updateChar calls it once at Start.
 */
using UnityEngine;

public class characterPrefs : MonoBehaviour
{

	public GameObject body_obj;
	public GameObject hair_obj;
	public GameObject gaon_obj;
	public GameObject eye_L_obj;
	public GameObject eye_R_obj;
	public GameObject lips1_obj;
	public GameObject lips2_obj;
	public GameObject lips3_obj;
	public GameObject brow1_obj;
	public GameObject brow2_obj;
	public GameObject brow3_obj;
	public GameObject skirt_obj;
	public GameObject necklace_obj;
	public GameObject shoes_obj;
	public GameObject cheek_powder_obj;
	public GameObject top_obj;
	public GameObject hand_obj;



	/// <summary>
	/// Each flag opts one part into UpdateCharacter; parts left false keep whatever sprite they
	/// already show.
	/// </summary>
	public bool body;
	public bool hair;
	public bool gaon;
	public bool skirt;
	public bool top;
	public bool lips;
	public bool eyes;
	public bool brows;
	public bool necklace;
	public bool shoes;
	public bool cheek_powder;
	public bool expressions;
	public bool hand;


	/// <summary>
	/// Sprites are matched by exact, case-sensitive name against the stored string, so asset names
	/// must equal the values targetReached.WritePrefs writes, e.g. lip_pink1.
	/// </summary>
	public Sprite[] body_SP;
	public Sprite[] hair_SP;
	public Sprite[] gaon_SP;
	public Sprite[] skirt_SP;
	public Sprite[] top_SP;
	public Sprite[] lips_SP;
	public Sprite[] eye_L_SP;
	public Sprite[] eye_R_SP;
	public Sprite[] brows_SP;
	public Sprite[] necklace_SP;
	public Sprite[] shoes_SP;
	public Sprite[] cheek_powder_SP;
	public Sprite[] expressions_SP;
	public Sprite[] hand_SP;

	/// <summary>
	/// Local positions given to hair_obj when the matched hair sprite is hair1, hair2, hair3 or
	/// hair4 respectively.
	/// </summary>
	public Vector2 LOC_hair1;
	public Vector2 LOC_hair2;
	public Vector2 LOC_hair3;
	public Vector2 LOC_hair4;

	/// <summary>
	/// Scratch holder for the single-renderer parts; each of those blocks resets it to null before
	/// searching, so a miss never carries over another part's sprite.
	/// </summary>
	Sprite temp;


	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	public bool updateHair;
	/// <summary>
	/// Every enabled part's object needs a SpriteRenderer and an assigned sprite array; the blocks
	/// run independently in the order written.
	/// </summary>
	public void UpdateCharacter()
	{

		if (body)
		{
			// If several sprites share the stored name, the last one in the array wins; if none does,
			// the part is left with no sprite.
			temp = null;
			foreach (Sprite item in body_SP)
			{
				// The key is read again on every iteration, but its value does not change during
				// the loop.
				if (item.name.Equals(PlayerPrefs.GetString("body")))
				{
					temp = item;
				}
			}
			body_obj.GetComponent<SpriteRenderer>().sprite = temp;
		}

		if (hand)
		{
			// The hand follows the body choice: body1 to body4 become hand1 to hand4, and any
			// other body name is searched for unchanged, e.g. a stored body5 looks for a hand
			// sprite named body5.
			string handString;

			handString = PlayerPrefs.GetString("body");
			if (handString.Equals("body1"))
			{
				handString = "hand1";
			}
			if (handString.Equals("body2"))
			{
				handString = "hand2";
			}
			if (handString.Equals("body3"))
			{
				handString = "hand3";
			}
			if (handString.Equals("body4"))
			{
				handString = "hand4";
			}
			temp = null;
			foreach (Sprite item in hand_SP)
			{
				if (item.name.Equals(handString))
				{
					temp = item;
				}
			}
			hand_obj.GetComponent<SpriteRenderer>().sprite = temp;
		}

		if (hair)
		{
			temp = null;
			foreach (Sprite item in hair_SP)
			{
				if (item.name.Equals(PlayerPrefs.GetString("hair")))
				{
					temp = item;
				}
			}

			// updateHair is true only while the position branch runs and is false again before
			// this block ends.
			updateHair = true;
			// Position is chosen from the matched sprite's name before the sprite is assigned.
			// No match, or names other than hair1 to hair4, leave the position as it was.
			if (temp != null && temp.name.Equals("hair1"))
			{
				hair_obj.transform.localPosition = LOC_hair1;
				Debug.Log("Setting Loc1");
			}
			if (temp != null && temp.name.Equals("hair2"))
			{
				Debug.Log("Setting Loc2");
				hair_obj.transform.localPosition = LOC_hair2;
			}
			if (temp != null && temp.name.Equals("hair3"))
			{
				Debug.Log("Setting Loc3");
				hair_obj.transform.localPosition = LOC_hair3;
			}
			if (temp != null && temp.name.Equals("hair4"))
			{
				Debug.Log("Setting Loc4");
				hair_obj.transform.localPosition = LOC_hair4;
			}
			updateHair = false;

			hair_obj.GetComponent<SpriteRenderer>().sprite = temp;
		}

		if (gaon)
		{
			temp = null;
			foreach (Sprite item in gaon_SP)
			{
				if (item.name.Equals(PlayerPrefs.GetString("gaon")))
				{
					temp = item;
				}
			}
			gaon_obj.GetComponent<SpriteRenderer>().sprite = temp;
		}

		if (skirt)
		{
			temp = null;
			foreach (Sprite item in skirt_SP)
			{
				if (item.name.Equals(PlayerPrefs.GetString("skirt")))
				{
					temp = item;
				}
			}
			skirt_obj.GetComponent<SpriteRenderer>().sprite = temp;
		}

		if (top)
		{
			temp = null;
			foreach (Sprite item in top_SP)
			{
				if (item.name.Equals(PlayerPrefs.GetString("top")))
				{
					temp = item;
				}
			}
			top_obj.GetComponent<SpriteRenderer>().sprite = temp;
		}

		if (lips)
		{
			// One array feeds three renderers keyed lip1 to lip3, so sprites are assigned inside
			// the loop; a renderer whose key matches nothing keeps its previous sprite instead of
			// being cleared.
			foreach (Sprite item in lips_SP)
			{
				if (item.name.Equals(PlayerPrefs.GetString("lip1")))
				{
					lips1_obj.GetComponent<SpriteRenderer>().sprite = item;
				}
				if (item.name.Equals(PlayerPrefs.GetString("lip2")))
				{
					lips2_obj.GetComponent<SpriteRenderer>().sprite = item;
				}
				if (item.name.Equals(PlayerPrefs.GetString("lip3")))
				{


					lips3_obj.GetComponent<SpriteRenderer>().sprite = item;
				}
			}


		}

		if (eyes)
		{
			// Left and right eyes search separate arrays under separate keys, so the two can
			// differ.
			temp = null;
			foreach (Sprite item in eye_L_SP)
			{
				if (item.name.Equals(PlayerPrefs.GetString("eye_L")))
				{
					temp = item;
				}
			}
			eye_L_obj.GetComponent<SpriteRenderer>().sprite = temp;
			temp = null;
			foreach (Sprite item in eye_R_SP)
			{
				if (item.name.Equals(PlayerPrefs.GetString("eye_R")))
				{
					temp = item;
				}
			}
			eye_R_obj.GetComponent<SpriteRenderer>().sprite = temp;
		}


		if (brows)
		{
			// Same pattern as lips: after browprop_2 is used, the three renderers receive
			// eye_brow2_1, eye_brow2_2 and eye_brow2_3.
			foreach (Sprite item in brows_SP)
			{
				if (item.name.Equals(PlayerPrefs.GetString("brow1")))
				{
					brow1_obj.GetComponent<SpriteRenderer>().sprite = item;
				}
				if (item.name.Equals(PlayerPrefs.GetString("brow2")))
				{

					brow2_obj.GetComponent<SpriteRenderer>().sprite = item;
				}
				if (item.name.Equals(PlayerPrefs.GetString("brow3")))
				{

					brow3_obj.GetComponent<SpriteRenderer>().sprite = item;
				}
			}


		}



		if (necklace)
		{
			temp = null;
			foreach (Sprite item in necklace_SP)
			{
				if (item.name.Equals(PlayerPrefs.GetString("necklace")))
				{
					temp = item;
				}
			}
			Debug.Log("Setting Necklace");
			Debug.Log("Got Necklace: " + PlayerPrefs.GetString("necklace"));
			necklace_obj.GetComponent<SpriteRenderer>().sprite = temp;
		}


		if (shoes)
		{
			temp = null;
			foreach (Sprite item in shoes_SP)
			{
				if (item.name.Equals(PlayerPrefs.GetString("shoes")))
				{
					temp = item;
				}
			}
			Debug.Log("Setting shoes");
			Debug.Log("Got Necklace: " + PlayerPrefs.GetString("shoes"));
			shoes_obj.GetComponent<SpriteRenderer>().sprite = temp;
		}

		// Flushes PlayerPrefs to disk even though this method only reads them, so values set
		// earlier by callers are persisted.
		PlayerPrefs.Save();
	}

}
