/*
 * Plays a short scripted exchange when a Player-tagged collider stays in this trigger while inside
 * is set. Unity starts OnTriggerStay as a new coroutine on each physics step. Clearing inside
 * before the first wait lets only the first of those coroutines run the sequence.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class intro_dialog : MonoBehaviour
{
	public UnityEngine.UI.Text targetText;
	public GameObject  blackupper;
	public GameObject blacklower;
	public GameObject player;
	
	
	
	public bool stop;
	public bool inside;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	
	
	
	IEnumerator OnTriggerStay (Collider other)
	{
		
		if (other.tag == "Player") {
			if (inside == true) {
				inside = false;
				yield return new WaitForSeconds (1);
				// LookAt points the player's forward axis at this object, and the 90-degree turn
				// about local x then tilts that view.
				player.transform.LookAt (this.transform.position);
				player.transform.Rotate (90, 0, 0);
				targetText.text = "Woah, Alex, did you just here something?";
				
				blacklower.active = true;
				blackupper.active = true;
				
				// The cumulative timeline runs as follows: the first line shows at 1 s, the player
				// glances at the world origin at 8 s and back at 12 s, the last line shows at 16
				// s, and the text clears at 20 s.
				yield return new WaitForSeconds (7);
				targetText.text = "Holy crap!";
				player.transform.LookAt (Vector3.zero);
				yield return new WaitForSeconds (4);
				player.transform.LookAt (this.transform.position);
				player.transform.Rotate (90, 0, 0);
				yield return new WaitForSeconds (4);
				targetText.text = "Holy! .... it fuckin talked to me.";
				yield return new WaitForSeconds (4);
				targetText.text = "";
				inside = false;
				
			}
			
			
		}
		
		
	}
	
	void OnTriggerExit ()
	{
		inside = false;
	}
	
}
