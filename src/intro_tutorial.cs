/*
 * Holds inspector references to two cubes, two cameras, a text field and other scene objects; its
 * Update and Main do nothing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class intro_tutorial : MonoBehaviour
{
	public GameObject cube1;
	public GameObject cube2;
	public GameObject cam1;
	public GameObject mainCam;
	public Text targetText;
	public GameObject blacklower;
	public GameObject player;

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
