/*
 * When a Player-tagged collider enters the trigger, shows a hint about the interact button for
 * five seconds, then clears the text and deactivates cube.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class interact_tutorial1 : MonoBehaviour
{
	public Text targetText;
	public GameObject cube;
	public virtual void Start()
	{
	}

	public virtual IEnumerator OnTriggerEnter( Collider other )
	{
		// Colliders with any other tag leave the text and cube untouched.
		if ( other.tag == "Player" )
		{
			targetText.text = "You can interact with Villagers using the interact button.";
			yield return new WaitForSeconds( 5 );
			targetText.text = string.Empty;
			cube.active = false;
		}
	}

	public virtual void Main()
	{
	}
}
