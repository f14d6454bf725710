/*
 * Plays menuSound when an overlap with this object's collider begins; inside3 stays true while it
 * lasts.
 */
using UnityEngine;

[System.Serializable]
public class cube3_menu : MonoBehaviour
{
	
	public bool inside3;
	public AudioSource menuSound;
	
	// Use this for initialization
	void Start ()
	{
	
	}
		
	void OnTriggerEnter ()
	{
		menuSound.Play();
		inside3 = true;
	}
	
	void OnTriggerExit ()
	{
		inside3 = false;
	}
}
