/*
 * On a press, plays this object's AudioSource if present, calls Vibration.Vibrate(50), and puts
 * sp1 to sp4 onto obj1 to obj4.
 */
using UnityEngine;

public class music_ColorChanger : MonoBehaviour
{

	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;
	public GameObject obj4;

	public Sprite sp1;
	public Sprite sp2;
	public Sprite sp3;
	public Sprite sp4;

	void OnMouseDown()
	{
		if (GetComponent<AudioSource>() != null)
		{
			GetComponent<AudioSource>().Play();
		}
		Vibration.Vibrate(50);

		// activeSelf checks only the object's own flag, so an object under an inactive parent is
		// still updated.
		if (obj1.activeSelf)
		{
			obj1.GetComponent<SpriteRenderer>().sprite = sp1;
		}
		if (obj2.activeSelf)
		{
			obj2.GetComponent<SpriteRenderer>().sprite = sp2;
		}
		if (obj3.activeSelf)
		{
			obj3.GetComponent<SpriteRenderer>().sprite = sp3;
		}
		if (obj4.activeSelf)
		{
			obj4.GetComponent<SpriteRenderer>().sprite = sp4;
		}
	}
}
