/*
 * Runs one rhythm round. After initialWait it starts noOfSpawns notes, one every waitBetweenSpawns
 * seconds, by setting a lane's spawn flag and enabling that lane key's collider. When the loop
 * ends, it asks the score component to show the result.
 */
using UnityEngine;
using System.Collections;

public class Spawner : MonoBehaviour {
	public int noOfSpawns;

	public float initialWait;
	public float waitBetweenSpawns;

	public GameObject pink;
	public GameObject red;
	public GameObject blue;
	public GameObject yellow;

	public GameObject pinkKey;
	public GameObject redKey;
	public GameObject blueKey;
	public GameObject yellowKey;

	public GameObject perfect;
	public GameObject cool;
	public GameObject miss;

	public GameObject calculator;
	// Use this for initialization
	void Start () {

		StartCoroutine(spawnNotes());

	}

	IEnumerator spawnNotes(){

		yield return new WaitForSeconds(initialWait);

		int lastNum=0;
		for (int i = 0; i < noOfSpawns; i++)
		{
			// The integer Random.Range excludes its upper bound, so num is 1 to 3; every fourth
			// note (i = 0, 4, 8) is forced to 4, the yellow lane.
			int num = Random.Range(1,4);
			if(i%4==0){ num = 4;}
			// If num equals lastNum, it is re-rolled among 1 to 3; after a 4 any of them is
			// accepted.
			while(lastNum == num){ 
				num = Random.Range(1,4); 
			}
			lastNum = num;
			
			if(num == 1){
				
				blue.GetComponent<spawn>().Spawn = true;
				
				blueKey.GetComponent<BoxCollider2D>().enabled = true;
				
			}
			if(num == 2){
				
				pink.GetComponent<spawn>().Spawn = true;
				pinkKey.GetComponent<BoxCollider2D>().enabled = true;
				
				
			}
			if(num == 3){
				
				red.GetComponent<spawn>().Spawn = true;
				redKey.GetComponent<BoxCollider2D>().enabled = true;
				
				
			}
			if(num == 4){
				
				yellow.GetComponent<spawn>().Spawn = true;
				
				yellowKey.GetComponent<BoxCollider2D>().enabled = true;
				
				
			}

			yield return new WaitForSeconds(waitBetweenSpawns);

			// Each timer starts after the wait and hides all three grade labels two seconds later,
			// whichever key showed them.
			StartCoroutine(resetComment());

		}

		// This runs only after the last wait, so the final note gets waitBetweenSpawns seconds to
		// be graded.
		calculator.GetComponent<score>().Calculate();
	}

	IEnumerator resetComment(){

		yield return new WaitForSeconds(2f);

		perfect.SetActive(false);
		cool.SetActive(false);
		miss.SetActive(false);
	}
}
