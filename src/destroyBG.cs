using UnityEngine;

public class destroyBG : MonoBehaviour {

	/// <summary>
	/// Stops the background music by destroying the first object tagged "bg_music".
	/// </summary>
	void OnMouseDown () {
		GameObject music = GameObject.FindGameObjectWithTag ("bg_music");
		Destroy (music.transform.gameObject);
	}
}
