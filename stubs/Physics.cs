// Stand-in for the game engine's colliders and rigidbody. No physics engine: a collider is a box
// for trigger overlaps (Engine.cs), the ground is the plane y = 0, and a rigidbody has no gravity.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class CharacterController : Collider
	{
		public bool isGrounded => transform.position.y <= 0;

		/// <summary>Moves the object, held on or above the ground.</summary>
		public void Move(Vector3 motion)
		{
			var position = transform.position + motion;
			position.y = System.Math.Max(position.y, 0);
			transform.position = position;
		}
	}

	/// <summary>Its velocity moves its object every frame.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}
}
