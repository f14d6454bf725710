/*
 * Loops through four points in order A, B, C, D and back to A, easing toward the current one.
 */
using UnityEngine;


[System.Serializable]
public class enemy_mover2 : MonoBehaviour {

	public Transform targetA;
	public Transform targetB;
	public Transform targetC;
	public Transform targetD;
	private Transform currentTarget;
	public float proximity = 1f;
	public float speed = 1f;

	public void Start () {
		
		currentTarget = targetA;
	}

	public void Update(){
		// Because the easing only approaches a point, the target advances once the remaining
		// distance drops below proximity.
		if((currentTarget.transform.position - transform.position).magnitude  < proximity) {

			if(currentTarget == targetA) currentTarget = targetB;
			else if(currentTarget == targetB) currentTarget = targetC;
			else if(currentTarget == targetC) currentTarget = targetD;
			else if(currentTarget == targetD) currentTarget = targetA;
			
		}
		transform.position = Vector3.Lerp(transform.position, currentTarget.transform.position, Time.deltaTime * speed);	
	}

}
