/*
 * Moves a CharacterController sideways from raw input, with a ground jump followed by one extra
 * jump in the air.
 */
using UnityEngine;


[System.Serializable]
public class doubleJump : MonoBehaviour {

	public float   speed    = 4.0f;
	public float   jump     = 10.0f;
	public float   dJump    = 10.0f; 
	public float   gravity  = 20.0f;
	public float   dJumpV   = 4.0f;
	/// <summary>
	/// Set by a ground jump and cleared by the air jump, so each ground jump allows exactly one air
	/// jump.
	/// </summary>
	private bool   canDJump;
	private Vector3 velocity = Vector3.zero;
	public   CharacterController controller;
	public AudioSource jump_Sound;

	
	
	public void  Update (){
		
		if ( !controller.isGrounded && canDJump && Input.GetButtonDown("Jump") ){
			
			// The air jump replaces the whole velocity, giving a fresh sideways push of dJumpV and
			// an upward speed of dJump.
			velocity = GetHorizontalMovementDirection();
			velocity *= dJumpV;
			velocity.y = dJump;
			canDJump = false;
			jump_Sound.Play();
			
		}
		
		if ( controller.isGrounded )
		{	
			velocity = GetHorizontalMovementDirection();
		
			velocity *= speed;
			if ( Input.GetButtonDown("Jump") ){
				velocity.y = jump;
				canDJump = true;
			}
		}
		
		// Gravity keeps lowering velocity.y while airborne; grounded frames rebuild velocity from
		// input, so it starts from the input again.
		velocity.y -= gravity * Time.deltaTime;
		controller.Move( velocity * Time.deltaTime );
			
	}
	
	public Vector3 GetHorizontalMovementDirection(){
		
		Vector3 direction = new Vector3( Input.GetAxisRaw("Horizontal") ,  0 , 0);
		
		return transform.TransformDirection(direction);

	}
}
