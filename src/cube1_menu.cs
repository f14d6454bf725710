/*
 * Plays menuSound when an overlap with this object's collider begins; inside1 stays true while it
 * lasts.
 */
using UnityEngine;

[System.Serializable]
public class cube1_menu : MonoBehaviour
{
	
	public bool inside1;
	public AudioSource menuSound;
	
	// Use this for initialization
	void Start ()
	{
	
	}
		
	void OnTriggerEnter ()
	{
		menuSound.Play();
		inside1 = true;
	}
	
	void OnTriggerExit ()
	{
		inside1 = false;
	}
}
