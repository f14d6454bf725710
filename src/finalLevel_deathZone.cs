/*
 * On player contact, it waits 1 second and enables the camera fade, then reloads the current level
 * 3 seconds later.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class finalLevel_deathZone : MonoBehaviour {
	
		
	
	public GameObject fadeCam;
	
		
	
	
	public void  Start (){
	
	
	}
	
	public IEnumerator  OnTriggerEnter ( Collider other  ){
		if ( other.tag == "Player" ){
			
			yield return new WaitForSeconds(1);
				
				fadeCam.GetComponent<FadeOut_enabled>().enabled = true;
			
			yield return new WaitForSeconds(3);
			Application.LoadLevel(Application.loadedLevel);
			
		}
	}
}
