/*
 * Each physics step moves this object toward TargetObject by at most speed times the step time,
 * never overshooting it.
 */
using UnityEngine;

public class MoveTowards : MonoBehaviour {

	public GameObject TargetObject;
	public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {

		float step = speed * Time.deltaTime;
		
		transform.position =  Vector2.MoveTowards(transform.position, TargetObject.transform.position, step);

	}
}
