/*
 * Sets inside while any collider overlaps this trigger and clears it on exit. overworldSelect
 * reads it for node 4.
 */
using UnityEngine;

[System.Serializable]
public class ow_cube4 : MonoBehaviour
{
	
	public bool inside;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	void OnTriggerEnter ()
	{
		inside = true;
	}
	
	void OnTriggerExit ()
	{
		inside = false;
	}
}
