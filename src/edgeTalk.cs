/*
 * When a Player-tagged collider enters the trigger, shows two lines of text for five seconds each,
 * then clears the text and deactivates cube.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class edgeTalk : MonoBehaviour
{
	public Text targetText;
	public GameObject cube;
	public virtual void Start()
	{
	}

	/// <summary>
	/// Unity runs this IEnumerator as a coroutine, so the waits do not block the frame, and a
	/// second entry starts a second sequence.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter( Collider other )
	{
		if ( other.tag == "Player" )
		{
			targetText.text = "The edge of our world.";
			yield return new WaitForSeconds( 5 );
			targetText.text = "No one knows what lays beneath the clouds.";
			yield return new WaitForSeconds( 5 );
			targetText.text = string.Empty;
			cube.active = false;
		}
	}

	public virtual void Main()
	{
	}
}
