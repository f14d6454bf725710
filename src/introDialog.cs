/*
 * Plays a timed opening monologue once, from Start. Five seconds after Start it shows the
 * letterbox bars and the first line, swaps in three more lines, then hides the bars. Start runs as
 * a coroutine, so each wait pauses only this sequence and not the frame loop.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class introDialog : MonoBehaviour
{
	public UnityEngine.UI.Text targetText;
	public GameObject  blackupper;
	public GameObject blacklower;
	public GameObject blacklower_player;
	public GameObject player;
	public bool stop;
	public bool inside;
	
	// Use this for initialization
	
	
	IEnumerator Start ()
	{
		
		yield return new WaitForSeconds (5);
		blacklower.active = true;
		blackupper.active = true;
		blacklower_player.active = true;
		targetText.text = "Hi everyone. I'm going to take you kind folk on a little ride. If you will.";
		
		// The waits add up, so the four lines appear at 5, 17, 35 and 50 seconds after Start.
		yield return new WaitForSeconds (12);
		targetText.text = "Now, you probably don't believe me just yet, or perhaps even ... know me just yet. ";
		
		yield return new WaitForSeconds (18);
		targetText.text = "I my defense, you've never really seen my face. Just know it's me. The only person you will ever really know.";
		
		yield return new WaitForSeconds (15);
		targetText.text = "I'll be the one that takes you around this world. The real one that we all know and love.";
		
		
		
		
		// This runs in the same frame as the final line, so the bars go away at the 50-second mark
		// while that line stays in targetText.
		inside = false;
		blacklower.active = false;
		blackupper.active = false;
		blacklower_player.active = false;
		
		
	}
	
	void OnTriggerExit ()
	{
		inside = false;
	}
	
}
