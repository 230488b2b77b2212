/*
 * Holds the round's counts, which KeyScore increments. Calculate opens the result panel and picks
 * stars by whichever count is largest: three for perfect, two for cool, one for miss.
 */
using UnityEngine;

public class score : MonoBehaviour {

	public int total;
	public int miss;
	public int cool;
	public int pefect;

	public GameObject panel;
	public GameObject starEmpty1;
	public GameObject starEmpty2;
	public GameObject starEmpty3;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject coolScore;
	public GameObject perfectScore;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Calculate(){

		panel.SetActive(true);

		// When miss equals total, including an empty round of 0 of 0, only the three empty stars
		// are shown.
		if(miss != total){

			// Ties satisfy more than one check, so several branches run; for example, pefect 3,
			// cool 3, miss 1 runs both the perfect and cool branches.
			if(pefect >= cool && pefect>=miss){

				Debug.Log("Perfect Greater");

				star1.SetActive(true);
				star2.SetActive(true);
				star3.SetActive(true);
				perfectScore.SetActive(true);
			}

			if(cool >= pefect && cool >= miss  ){

				Debug.Log("Cool Greater");

				star1.SetActive(true);
				star2.SetActive(true);
				starEmpty3.SetActive(true);
				coolScore.SetActive(true);
			}

			if(miss >= cool && miss >= pefect){
				
				Debug.Log("Miss Greater");
				star1.SetActive(true);
				starEmpty2.SetActive(true);
				starEmpty3.SetActive(true);
				coolScore.SetActive(true);
			}
		}
		else{
			
			Debug.Log("ZeroScore");
			
			starEmpty1.SetActive(true);
			starEmpty2.SetActive(true);
			starEmpty3.SetActive(true);
		}
	}
}
