/*
 * Holds seven body part objects and seven chosen sprites. On start it caches each part's
 * SpriteRenderer and asks the characterPrefs on set to refresh the character. savePrefChar stores
 * each chosen sprite's name in PlayerPrefs under that part's key, saves, and refreshes the same
 * way.
 */
using UnityEngine;

public class setCharacter_Clothes : MonoBehaviour {
  public GameObject body, hair, gaon, skirt,necklace,shoes,top;
  /// <summary>
  /// Only Start and savePrefChar assign these renderers.
  /// </summary>
  private SpriteRenderer body_SPR, hair_SPR, gaon_SPR, skirt_SPR, necklace_SPR, shoes_SPR, top_SPR;
  public Sprite body_SP, hair_SP, gaon_SP, skirt_SP, necklace_SP, shoes_SP, top_SP;

  public GameObject set;

  void Start () {
    body_SPR = body.GetComponent<SpriteRenderer>();
	hair_SPR = hair.GetComponent<SpriteRenderer>();
	gaon_SPR = gaon.GetComponent<SpriteRenderer>();
    skirt_SPR = skirt.GetComponent<SpriteRenderer>();
	necklace_SPR = necklace.GetComponent<SpriteRenderer>();
	shoes_SPR = shoes.GetComponent<SpriteRenderer>();
	top_SPR = top.GetComponent<SpriteRenderer>();
	// Save writes PlayerPrefs to disk before the character refresh runs.
	PlayerPrefs.Save();
	set.GetComponent<characterPrefs>().UpdateCharacter();
  }
  
  public void savePrefChar()
  {
    body_SPR = body.GetComponent<SpriteRenderer>();
	hair_SPR = hair.GetComponent<SpriteRenderer>();
	gaon_SPR = gaon.GetComponent<SpriteRenderer>();
    skirt_SPR = skirt.GetComponent<SpriteRenderer>();
	necklace_SPR = necklace.GetComponent<SpriteRenderer>();
	shoes_SPR = shoes.GetComponent<SpriteRenderer>();
	top_SPR = top.GetComponent<SpriteRenderer>();
		
	
	// The stored names come from the sprite fields and not from what the renderers show. If any
	// sprite field is null, .name throws and Save and the refresh are skipped.
	PlayerPrefs.SetString("body", body_SP.name);
	PlayerPrefs.SetString("hair", hair_SP.name);
	PlayerPrefs.SetString("gaon", gaon_SP.name);
	PlayerPrefs.SetString("top", top_SP.name);
	PlayerPrefs.SetString("shoes", shoes_SP.name);
	PlayerPrefs.SetString("skirt", skirt_SP.name);
	PlayerPrefs.SetString("necklace", necklace_SP.name);
	PlayerPrefs.Save();
    // The refresh runs only after all seven keys are saved.
    set.GetComponent<characterPrefs>().UpdateCharacter();
  }

}
