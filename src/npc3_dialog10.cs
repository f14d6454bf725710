/*
 * Plays a five-line monologue when a Player-tagged collider is in this trigger while inside is
 * set. It turns the player toward this object, shows the letterbox bars, steps through the lines
 * on timers and finally clears the text. The bars are left showing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class npc3_dialog10 : MonoBehaviour {
	public UnityEngine.UI.Text targetText;
	public GameObject  blackupper;
	public GameObject blacklower;
	public GameObject player;
	
	
	public bool stop;
	public bool inside;
	
	void Start () {
		
	}
	
	
	
	IEnumerator OnTriggerStay (Collider other)  {
	
		if (other.tag == "Player") {
			
			// A new coroutine starts on each physics step of the stay. Clearing inside before the
			// first wait lets only the first of them through.
			if (inside == true) {
				inside = false;
				
				yield return new WaitForSeconds (1);
				player.transform.LookAt (this.transform.position);
				player.transform.Rotate (90, 0, 0);
				
				
				targetText.text = "We've been here together a very long time. Seemingly forever.";
				
				blacklower.active = true;
				blackupper.active = true;
			
				// The lines appear 1, 13, 25, 39 and 51 s after the sequence begins, and the text
				// clears at 69 s.
				yield return new WaitForSeconds (12);
				targetText.text = "So, we have had plenty of opputunities to get to really know each other. ";
				
				yield return new WaitForSeconds (12);
				targetText.text = "You may know more about me then I care to admit, seeing as I have never admited to myself I've felt the way most of this time.";
				
				yield return new WaitForSeconds (14);
				targetText.text = "But in some way, shape, or form, I'd like to feel you there with me when we reach the end of this.";
				yield return new WaitForSeconds (12);
				targetText.text = "It's not what I say to you that matters, but what I feel for you. When this comes to a an end. You will still be here with me.";
				yield return new WaitForSeconds (18);
				targetText.text = "";
				inside = false;
				
			}
			
			
		}
		
		
	}
	
	/// <summary>
	/// Leaving clears inside, so the sequence cannot begin on a later stay unless inside is set
	/// true again.
	/// </summary>
	void OnTriggerExit ()
	{
		inside = false;
	}
	
	
}
