/*
 * When a Player-tagged collider enters, it plays a death sound, clears the sprite's dead flag and
 * moves the player to spawn, all in the same frame.
 */
using UnityEngine;


[System.Serializable]
public class enemyKill : MonoBehaviour {
	
	public AudioSource death_Sound;
	public GameObject Player;
	public Transform spawn;
	public GameObject player_sprite;
	
	
	public void  Start (){
	
	
	}
	
	public void  OnTriggerEnter ( Collider other  ){
		
		if ( other.tag == "Player" ){
		
			death_Sound.Play();
	
			Wait();
			
			
		}
	}
	
	public void  Wait (){
		
		player_sprite.GetComponent<playerController>().dead = false;
		Player.transform.position = spawn.transform.position;
		
	}
}
