/*
 * Counts distance as a score that rises once per frame after a three-second area title, and sets
 * level flags from it that obstacleSpawn reads to shorten the gap between spawns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class distanceCounter : MonoBehaviour
{
	public Text areaText;
	public Text targetText;
	public Text targetText2;
	public int score;
	public int pointToGive;
	public bool start;
	public bool level2;
	public bool level3;
	public bool level4;
	public bool level5;
	public bool bossAttack;
	public distanceCounter()
	{
		pointToGive = 1;
	}

	public virtual IEnumerator Start()
	{
		areaText.text = "The Outskirts.";
		yield return new WaitForSeconds( 3 );
		areaText.text = string.Empty;
		start = true;
	}

	public virtual void Update()
	{
		if ( start )
		{
			// The score grows by pointToGive per frame, not per second, so distance depends on
			// frame rate; before start is set the score stays at zero.
			score += pointToGive;
		}
		
		targetText.text = RuntimeServices.op_Addition( score, " meters" );
		// Each threshold is checked on its own and no flag is ever cleared, so at a score of 3000
		// both level2 and level3 are true.
		if ( score >= 1000 )
		{
			level2 = true;
		}
		
		if ( score >= 3000 )
		{
			level3 = true;
		}
		
		if ( score >= 5000 )
		{
			level4 = true;
		}
		
		if ( score >= 7000 )
		{
			level5 = true;
		}
	}

	/// <summary>
	/// Must be run as a coroutine for the three-second wait to take effect before the warning is
	/// cleared.
	/// </summary>
	public virtual IEnumerator Boss()
	{
		targetText2.text = "Enemy Incoming!";
		yield return new WaitForSeconds( 3 );
		targetText2.text = string.Empty;
	}

	public virtual void Main()
	{
	}
}
