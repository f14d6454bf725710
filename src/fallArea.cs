/*
 * Runs as a coroutine: two seconds after a Player-tagged collider enters, it moves the player to
 * the spawn point.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class fallArea : MonoBehaviour {
	
	
	public Transform spawn;
	public GameObject player;
	
	
	public void  Start (){
	
	
	}
	
	public IEnumerator  OnTriggerEnter ( Collider other  ){
		if ( other.tag == "Player" ){
			
			yield return new WaitForSeconds(2);
			player.transform.position = spawn.transform.position;
			
		}
	}
}
