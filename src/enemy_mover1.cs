/*
 * Moves back and forth between two points, easing toward each one.
 */
using UnityEngine;


[System.Serializable]
public class enemy_mover1 : MonoBehaviour {

	public Transform targetA;
	public Transform targetB;
	private Transform currentTarget;
	public float proximity = 1f;
	public float speed = 1f;

	public void Start () {
		
		currentTarget = targetA;
	}

	public void Update(){
		if((currentTarget.transform.position - transform.position).magnitude  < proximity) {

			if(currentTarget == targetA) 
				currentTarget = targetB;
			else if(currentTarget == targetB) 
				currentTarget = targetA;
		}
		// Each frame covers deltaTime*speed of the remaining gap, about 1/60 at 60 fps with speed
		// 1, so it only nears the target and needs proximity to switch.
		transform.position = Vector3.Lerp(transform.position, currentTarget.transform.position, Time.deltaTime * speed);	
	}

}
