/*
 * Holds inspector references and two flags; its only behavior clears inside whenever a collider
 * leaves its trigger.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class npcTalk : MonoBehaviour
{
	public Text targetText;
	public GameObject blackupper;
	public GameObject blacklower;
	public GameObject player;
	public bool stop;
	public bool inside;
	public virtual void Start()
	{
	}

	/// <summary>
	/// Takes no collider, so leaving by any object clears inside.
	/// </summary>
	public virtual void OnTriggerExit()
	{
		inside = false;
	}

	public virtual void Main()
	{
	}
}
