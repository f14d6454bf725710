/*
 * When a Player-tagged collider enters, this waits 3 s and enables FadeOut_enabled on fadeCam.
 * After 4 s more, 7 s after entry, it loads level_falling.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class levelEnd_jump : MonoBehaviour
{
	public GameObject fadeCam;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	IEnumerator OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			
			yield return new WaitForSeconds (3);
			
			fadeCam.GetComponent<FadeOut_enabled>().enabled = true;
			yield return new WaitForSeconds (4);
			Application.LoadLevel ("level_falling");
			
			
			
			
			
			
		}
	}
}
