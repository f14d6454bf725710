/*
 * Makes a rigidbody hop on a timer: a repeating invoke picks a number, Update starts a jump when
 * it sees one, and the jump clears it.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class enemy_hopper : MonoBehaviour {
	
	
	public int number;
	
	
	public void Start(){
		
		// The first pick comes after 2 seconds, then one every 1.5 seconds; each jump lasts 0.4
		// seconds, so it ends before the next pick.
		InvokeRepeating ("PickRandomNumber", 2, 1.5f);
	}
	
	
	public void PickRandomNumber(){
		
		// The integer Range excludes its upper bound, so this gives 1 or 2.
		number = Random.Range(1, 3);
	}
	
	public void Update(){
		
		if( number == 1) StartCoroutine(Jump1 ());
		if( number == 2) StartCoroutine(Jump1 ());
		if( number == 3) StartCoroutine(Jump1 ());
		
		
	}
	
	public IEnumerator Jump1(){
		
		// Clearing the pick at once keeps Update from starting another jump every frame.
		number = 0;
		// Vertical speed is 30 for 0.3 s, then -30 for 0.1 s, then 0.
		Vector3 velocity = rigidbody.velocity;
		velocity.y = 30;
		rigidbody.velocity = velocity;
			
			yield return new WaitForSeconds(0.3f);
			
			velocity = rigidbody.velocity;
			velocity.y = -30;
			rigidbody.velocity = velocity;

			yield return new WaitForSeconds(0.1f);
			
			// PickRandomNumber sets number again on its next call.
			number = 0;
			
		
		velocity = rigidbody.velocity;
		velocity.y = 0;
		rigidbody.velocity = velocity;
		

	}
	
	
	public IEnumerator Wait(){
		
			yield return new WaitForSeconds(0.3f);
			
			Vector3 velocity = rigidbody.velocity;
			velocity.y = -30;
			rigidbody.velocity = velocity;

			yield return new WaitForSeconds(0.1f);
			
			velocity = rigidbody.velocity;
			velocity.y = 0;
			rigidbody.velocity = velocity;
	}

}
