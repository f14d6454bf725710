using UnityEngine;
using System.Collections;

[System.Serializable]
public class npc2_dialog10 : MonoBehaviour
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
	/// While the player stays inside, a coroutine starts on every physics step. The first one that
	/// finds inside set clears it and runs the line.
	/// </summary>
	IEnumerator OnTriggerStay (Collider other)  {
		
		if (other.tag == "Player") {
			
			if (inside == true) {
				inside = false;
				
				yield return new WaitForSeconds (1);
				player.transform.LookAt (this.transform.position);
				player.transform.Rotate (90, 0, 0);
				// This line stays on screen for 11 seconds before it is cleared.
				targetText.text = "I'm sorry Alex. But this is the way that we have to go.  We just do. I'm very sorry.";
				
				
				// The bars are turned on and are left on when the line ends.
				blacklower.active = true;
				blackupper.active = true;
				
				
				yield return new WaitForSeconds (11);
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
