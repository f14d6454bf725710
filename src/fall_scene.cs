/*
 * Runs a timed ending: after 12 seconds it enables the fade on fadeCam, and 8 seconds later it
 * loads level_final.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class fall_scene : MonoBehaviour {
	
	public GameObject fadeCam;
	
		
    public IEnumerator Start() {
		
		
		yield return new WaitForSeconds(12);
		
		
		fadeCam.GetComponent<FadeOut_enabled>().enabled = true;
		
		yield return new WaitForSeconds(8);
		Application.LoadLevel("level_final");
	
	}
	
	
	
	public void Update () {
		
		
	}

}
