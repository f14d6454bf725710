using UnityEngine;
using System.Collections;

[System.Serializable]
public class npc1_dialog10 : MonoBehaviour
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
	/// Unity runs a coroutine from OnTriggerStay on every physics step while the player stays
	/// inside. The inside flag is the only guard, and the sequence clears it as it starts.
	/// </summary>
	IEnumerator OnTriggerStay (Collider other)  {
		if (other.tag == "Player") {
			// Nothing in this class sets inside to true, so it has to be set from outside before
			// the dialogue can run.
			if (inside == true) {
				inside = false;
				yield return new WaitForSeconds (1);
				player.transform.LookAt (this.transform.position);
				// The 90 degree pitch after LookAt assumes the player model's forward axis, so
				// changing the model changes this offset.
				player.transform.Rotate (90, 0, 0);
				targetText.text = "Where are we?";
				
				
				// The letterbox bars are shown here but never hidden in this class.
				blacklower.active = true;
				blackupper.active = true;
				
				
				// The line stays on screen for 10 seconds, and then the text is cleared.
				yield return new WaitForSeconds (10);
				targetText.text = "";
				inside = false;
			}
			
			
			
			
		}
		
	}
		
	
	void OnTriggerExit (){
		inside = false;
	}
			
			
			
	
}
