/*
 * Applies a preset look when clicked. It plays the attached sound if present, vibrates, and stores
 * the names of its eleven assigned sprites under the body, hair, gaon, lip, eye and brow keys.
 * After saving, it asks the characterPrefs on set to redraw the character. Start caches a
 * SpriteRenderer from each part object into the _SPR fields.
 */
using UnityEngine;

public class set_character : MonoBehaviour {

	public GameObject body;
	public GameObject hair;
	public GameObject gaon;
	public GameObject eye_L;
	public GameObject eye_R;
	public GameObject lips1;
	public GameObject lips2;
	public GameObject lips3;
	
	public GameObject brow1;
	public GameObject brow2;
	public GameObject brow3;

	private SpriteRenderer body_SPR;
	private SpriteRenderer hair_SPR;
	private SpriteRenderer gaon_SPR;
	private SpriteRenderer eye_L_SPR;
	private SpriteRenderer eye_R_SPR;
	private SpriteRenderer lips1_SPR;
	private SpriteRenderer lips2_SPR;
	private SpriteRenderer lips3_SPR;
	private SpriteRenderer brow1_SPR;
	private SpriteRenderer brow2_SPR;
	private SpriteRenderer brow3_SPR;
	
	public Sprite body_SP;
	public Sprite hair_SP;
	public Sprite gaon_SP;
	public Sprite eye_L_SP;
	public Sprite eye_R_SP;
	public Sprite lips1_SP;
	public Sprite lips2_SP;
	public Sprite lips3_SP;
	public Sprite brow1_SP;
	public Sprite brow2_SP;
	public Sprite brow3_SP;
	public GameObject set;



	// Use this for initialization
	void Awake () {

	}
	void Start () {

		// Every part object must be assigned, or Start throws at that line.
		body_SPR = body.GetComponent<SpriteRenderer>();
		hair_SPR = hair.GetComponent<SpriteRenderer> ();
		gaon_SPR = gaon.GetComponent<SpriteRenderer> ();
		eye_L_SPR = eye_L.GetComponent<SpriteRenderer> ();
		eye_R_SPR = eye_R.GetComponent<SpriteRenderer> ();
		lips1_SPR = lips1.GetComponent<SpriteRenderer> ();
		lips2_SPR = lips2.GetComponent<SpriteRenderer> ();
		lips3_SPR = lips3.GetComponent<SpriteRenderer> ();
		brow1_SPR = brow1.GetComponent<SpriteRenderer> ();
		brow2_SPR = brow2.GetComponent<SpriteRenderer> ();
		brow3_SPR = brow3.GetComponent<SpriteRenderer> ();
	
	}
	
	void OnMouseDown(){
		if(gameObject.GetComponent<AudioSource>() != null){
			
			gameObject.GetComponent<AudioSource>().Play();
			
		}
		Vibration.Vibrate( 50 );
		// Only sprite names are stored, so every _SP field must be assigned; the keys, such as
		// "lip1" for lips1_SP, match those initiate_Character clears.
		PlayerPrefs.SetString("body", body_SP.name);
		PlayerPrefs.SetString("hair", hair_SP.name);
		PlayerPrefs.SetString("gaon", gaon_SP.name);
		PlayerPrefs.SetString("lip1", lips1_SP.name);
		PlayerPrefs.SetString("lip2", lips2_SP.name);
		PlayerPrefs.SetString("lip3", lips3_SP.name);
		PlayerPrefs.SetString("eye_L", eye_L_SP.name);
		PlayerPrefs.SetString("eye_R", eye_R_SP.name);
		PlayerPrefs.SetString("brow1", brow1_SP.name);
		PlayerPrefs.SetString("brow2", brow2_SP.name);
		PlayerPrefs.SetString("brow3", brow3_SP.name);
		// Saving before the redraw call means the new values are already written when
		// characterPrefs runs.
		PlayerPrefs.Save ();


		set.GetComponent<characterPrefs>().UpdateCharacter();
		
	}
}
