/*
 * Shows a single line for six seconds when a Player-tagged collider is in this trigger while
 * inside is set. Before the line appears, it turns the player toward this object and shows the
 * bars.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class npc4_dialog10 : MonoBehaviour {
	public UnityEngine.UI.Text targetText;
	public GameObject  blackupper;
	public GameObject blacklower;
	public GameObject player;
	public bool stop;
	public bool inside;
	
	// Use this for initialization
	void Start () {}
	
	IEnumerator OnTriggerStay (Collider other) {
		
		if (other.tag == "Player") {
			if (inside == true) {
				inside = false;
				yield return new WaitForSeconds (1);
				player.transform.LookAt (this.transform.position);
				player.transform.Rotate (90, 0, 0);
				targetText.text = "Whatever. This is a silly game.";
				
				blacklower.active = true;
				blackupper.active = true;
				
				// The text clears 7 s after the sequence starts: 1 s before the line appears plus
				// 6 s on screen.
				yield return new WaitForSeconds (6);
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
