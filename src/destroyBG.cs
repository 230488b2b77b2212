using UnityEngine;

public class destroyBG : MonoBehaviour {

	/// <summary>
	/// Stops the background music by destroying the first object tagged "bg_music", if one is left.
	/// </summary>
	void OnMouseDown () {
		GameObject music = GameObject.FindGameObjectWithTag ("bg_music");
		if (music != null) {
			Destroy (music.transform.gameObject);
		}
	}
}
