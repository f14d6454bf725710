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
	public int speed;
	public GameObject timer;
	/// <summary>
	/// This repeat interval is read once by InvokeRepeating in Start.
	/// </summary>
	public obstacleSpawn()
	{
		speed = 3;
	}

	public virtual void Start()
	{
		// The interval is fixed here. Later changes to speed in Update do not alter the spawn
		// rate.
		InvokeRepeating( "Shoot", (float) 5, (float) speed );
	}

	public virtual void Shoot()
	{
		// The upper bound is exclusive. objects must be non-empty, because an empty array makes
		// objects[0] throw.
		int num = UnityEngine.Random.Range( 0, Extensions.get_length( objects ) );
		UnityEngine.Object.Instantiate( (UnityEngine.Object) objects[num], spawn.transform.position, transform.rotation );
	}

	public virtual void Update()
	{
		bool flag = true;
		// The casts truncate: 2.8 and 2.4 become 2, and 1.6 and 1.2 become 1. Later checks
		// override earlier ones.
		float num = 2.8f;
		float num2 = 2.4f;
		float num3 = 1.6f;
		float num4 = 1.2f;
		if ( ((distanceCounter) timer.GetComponent( typeof( distanceCounter ) )).level2 == flag )
		{
			speed = (int) num;
		}
		
		if ( ((distanceCounter) timer.GetComponent( typeof( distanceCounter ) )).level3 == flag )
		{
			speed = (int) num2;
		}
		
		if ( ((distanceCounter) timer.GetComponent( typeof( distanceCounter ) )).level4 == flag )
		{
			speed = (int) num3;
		}
		
		if ( ((distanceCounter) timer.GetComponent( typeof( distanceCounter ) )).level5 == flag )
		{
			speed = (int) num4;
		}
	}

	public virtual void Main()
	{
	}
}
