/*
 * Destroys its own game object when its collider meets a trigger contact whose collider is tagged
 * Obstacle.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class destroyObstacle : MonoBehaviour
{
	public virtual void OnTriggerEnter( Collider other )
	{
		if ( other.tag == "Obstacle" )
		{
			Destroy( gameObject );
		}
	}

	public virtual void Main()
	{
	}
}
