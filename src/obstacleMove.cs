/*
 * Moves its object left by speed units on every frame, not scaled by Time.deltaTime.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class obstacleMove : MonoBehaviour
{
	public Transform target1;
	public float speed;
	public int number;
	public virtual void Update()
	{
		transform.Translate( Vector3.left * speed );
	}

	public virtual void Main()
	{
	}
}
