/*
 * Caches the SpriteRenderers of seven part objects on start and asks the characterPrefs on set to
 * refresh the character. savePrefChar reads the renderers again and refreshes again, but writes
 * nothing to PlayerPrefs.
 */
using UnityEngine;

public class setCharacter_Photo : MonoBehaviour {
  public GameObject body, hair, gaon, skirt,necklace,shoes,top; 
  private SpriteRenderer body_SPR, hair_SPR, gaon_SPR, skirt_SPR, necklace_SPR, shoes_SPR, top_SPR;
  private SpriteRenderer eye_L_SPR,eye_R_SPR,lips1_SPR,lips2_SPR,lips3_SPR,brow1_SPR,brow2_SPR,brow3_SPR;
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
	// Save flushes whatever PlayerPrefs already holds, because this class sets no keys.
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
		
	// This refresh is the only effect visible outside this class, since the renderer fields are
	// only assigned.
	set.GetComponent<characterPrefs>().UpdateCharacter();
  }
}
