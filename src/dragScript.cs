using UnityEngine;

public class dragScript : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// Moves the prop to the pointer in world space. The high sorting order draws it above other
	/// sprites.
	/// </summary>
	void OnMouseDrag()
	{
		GetComponent<SpriteRenderer>().sortingOrder = 13000;
		Vector2 cursorPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		Vector2 pos = Camera.main.ScreenToWorldPoint(cursorPos);
		transform.position = pos;
	}
}
