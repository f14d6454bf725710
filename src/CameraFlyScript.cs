/*
 * Moves its object steadily along its own forward axis, at Speed units per second on every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CameraFlyScript : MonoBehaviour
{
	public int Speed;
	public CameraFlyScript()
	{
		Speed = 2;
	}

	public virtual void Update()
	{
		transform.Translate( Vector3.forward * Time.deltaTime * Speed );
	}

	public virtual void Main()
	{
	}
}
