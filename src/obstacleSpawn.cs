using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class obstacleSpawn : MonoBehaviour
{
	public GameObject[] objects;
	public Transform spawn;
	public int number;
	public float speed;
	public GameObject timer;
	/// <summary>
	/// The seconds between spawns, read again after each one.
	/// </summary>
	public obstacleSpawn()
	{
		speed = 3;
	}

	public virtual void Start()
	{
		// The first spawn comes after 5 seconds; each spawn schedules the next one.
		Invoke( "Shoot", (float) 5 );
	}

	public virtual void Shoot()
	{
		// The upper bound is exclusive. objects must be non-empty, because an empty array makes
		// objects[0] throw.
		int num = UnityEngine.Random.Range( 0, Extensions.get_length( objects ) );
		UnityEngine.Object.Instantiate( (UnityEngine.Object) objects[num], spawn.transform.position, transform.rotation );
		Invoke( "Shoot", speed );
	}

	public virtual void Update()
	{
		bool flag = true;
		// Later checks override earlier ones.
		float num = 2.8f;
		float num2 = 2.4f;
		float num3 = 1.6f;
		float num4 = 1.2f;
		if ( ((distanceCounter) timer.GetComponent( typeof( distanceCounter ) )).level2 == flag )
		{
			speed = num;
		}
		
		if ( ((distanceCounter) timer.GetComponent( typeof( distanceCounter ) )).level3 == flag )
		{
			speed = num2;
		}
		
		if ( ((distanceCounter) timer.GetComponent( typeof( distanceCounter ) )).level4 == flag )
		{
			speed = num3;
		}
		
		if ( ((distanceCounter) timer.GetComponent( typeof( distanceCounter ) )).level5 == flag )
		{
			speed = num4;
		}
	}

	public virtual void Main()
	{
	}
}
