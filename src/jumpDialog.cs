/*
 * Runs a one-time warning sequence when a Player-tagged collider is in this trigger. It shows the
 * bars and four lines, at 0, 3, 8 and 12 s. At 16 s it clears the text, hides the bars and removes
 * this component.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class jumpDialog : MonoBehaviour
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
			inside = true;
			// Turning off the trigger collider at once stops further OnTriggerStay calls, so only
			// one coroutine plays the sequence.
			this.gameObject.collider.enabled = false;
			blacklower.active = true;
			blackupper.active = true;
			targetText.text = "Aethel! There's no where else to run.";
			
			yield return new WaitForSeconds (3);
			targetText.text = "We only have one option.";
			
			yield return new WaitForSeconds (5);
			targetText.text = "Jump over the edge!";
			
			yield return new WaitForSeconds (4);
			targetText.text = "Do it now!";
			
			yield return new WaitForSeconds (4);
			targetText.text = "";
			
			blacklower.active = false;
			blackupper.active = false;
			// This removes only this component and leaves its GameObject in place.
			Destroy (this);
			
			
			
		}
		
	}

	
	
	void OnTriggerExit ()
	{
		inside = false;
	}
	
}
