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
	/// <summary>
	/// The seconds between spawns, read again after each one.
	/// </summary>
	public float speed;
	public GameObject timer;
	public obstacleSpawn()
	{
		speed = 3;
	}

	public virtual void Start()
	{
		// The first spawn comes after 5 seconds; each spawn schedules the next one.
		Invoke( "Shoot", 5 );
	}

	public virtual void Shoot()
	{
		// The upper bound is exclusive. objects must be non-empty, because an empty array makes
		// objects[0] throw.
		int index = UnityEngine.Random.Range( 0, Extensions.get_length( objects ) );
		Instantiate( objects[index], spawn.transform.position, transform.rotation );
		Invoke( "Shoot", speed );
	}

	public virtual void Update()
	{
		// Later checks override earlier ones.
		if ( timer.GetComponent<distanceCounter>().level2 )
		{
			speed = 2.8f;
		}
		
		if ( timer.GetComponent<distanceCounter>().level3 )
		{
			speed = 2.4f;
		}
		
		if ( timer.GetComponent<distanceCounter>().level4 )
		{
			speed = 1.6f;
		}
		
		if ( timer.GetComponent<distanceCounter>().level5 )
		{
			speed = 1.2f;
		}
	}

	public virtual void Main()
	{
	}
}
