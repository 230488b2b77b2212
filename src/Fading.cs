using UnityEngine;

/// <summary>
/// Fades this object's sprite: BeginFade(1) fades it in to full alpha, BeginFade(-1) fades it out
/// to none, at fadeSpeed per second.
/// </summary>
public class Fading : MonoBehaviour {

	public float fadeSpeed = 2f;

	private float alpha = 0f;
	private int fadeDir = -1;

	// Update is called once per frame
	void Update () {

		alpha = Mathf.Clamp01(alpha + fadeDir * fadeSpeed * Time.deltaTime);
		SpriteRenderer sr = GetComponent<SpriteRenderer>();
		sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, alpha);
	}

	public void BeginFade (int direction) {

		fadeDir = direction;
	}
}
