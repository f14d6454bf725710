using UnityEngine;
using System.Collections;

[System.Serializable]
public class npc1_dialog2 : MonoBehaviour
{
	public UnityEngine.UI.Text targetText;
	public GameObject  blackupper;
	public GameObject blacklower;
	public GameObject player;
	public bool stop;
	public bool inside;
	
	void Start ()
	{
		
	}
	
	
	
	
	/// <summary>
	/// This runs on every physics step while the player stays inside; the sequence is gated by
	/// inside, and clears it as it starts.
	/// </summary>
	IEnumerator OnTriggerStay (Collider other)  {
		if (other.tag == "Player") {
			// inside is never set to true in this class, so something else has to arm it.
			if (inside == true) {
				inside = false;
				yield return new WaitForSeconds (1);
				player.transform.LookAt (this.transform.position);
				player.transform.Rotate (90, 0, 0);
				targetText.text = "King of the River People, should I kill them here?";
				
				
				blacklower.active = true;
				blackupper.active = true;
				
				
				// The line stays for 8 seconds and is then cleared, and the bars remain shown.
				yield return new WaitForSeconds (8);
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
