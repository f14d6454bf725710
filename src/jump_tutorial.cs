/*
 * When a Player-tagged collider enters the trigger, shows a jump hint for five seconds, then
 * clears the text and turns cube off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class jump_tutorial : MonoBehaviour
{
	public Text targetText;
	public GameObject cube;
	public virtual void Start()
	{
	}

	public virtual IEnumerator OnTriggerEnter( Collider other )
	{
		if ( other.tag == "Player" )
		{
			targetText.text = "Press the Jump Button to get over obstacles.";
			yield return new WaitForSeconds( 5 );
			targetText.text = string.Empty;
			// Deactivating cube runs only after the five-second wait has finished.
			cube.active = false;
		}
	}

	public virtual void Main()
	{
	}
}
