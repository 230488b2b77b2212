using UnityEngine;

public class ListBank : MonoBehaviour
{
	int[] contents = {1,2,3,4,5,6,7,8,9,10};
	
	// need static instance so other scripts can access contents
	public static ListBank Instance;
	
	// need this function to be called on initialization
	void Awake()
	{
		// need to set the static instance of ListBank to this class
		ListBank.Instance = this;
	}
	
	// get method to get content at index i
	public int getListContent(int index)
	{
		// An index outside 0 to 9 throws IndexOutOfRangeException.
		return contents[index];
	}
	
	// get method to get number of items in the list
	public int getListLength()
	{
		return contents.Length;
	}
}
