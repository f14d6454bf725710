/*
 * Drives the level-select map. Each frame it finds which of the eleven ow_cube triggers reports
 * inside and moves the selector to a neighbouring node using the vertical and horizontal axes. On
 * Jump or Submit it loads that node's scene. Each ow_cube component sets its flag on trigger enter
 * and clears it on exit, so a node counts as selected while any collider overlaps it. The Move
 * coroutines reposition the selector 0.2 s after a move starts. Unlike the main menu there is no
 * wrap-around, so a direction with no neighbour does nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class overworldSelect : MonoBehaviour
{
	
	
	/// <summary>
	/// cube1 to cube11 must carry ow_cube1 to ow_cube11 respectively. Update calls GetComponent on
	/// each one every frame, and a missing component gives null, so reading inside then throws.
	/// </summary>
	public GameObject cube1;
	public GameObject cube2;
	public GameObject cube3;
	public GameObject cube4;
	public GameObject cube5;
	public GameObject cube6;
	public GameObject cube7;
	public GameObject cube8;
	public GameObject cube9;
	public GameObject cube10;
	public GameObject cube11;
	public GameObject selector;
	
	/// <summary>
	/// The destinations pair by number with the cubes, and Move1 to Move11 copy these positions to
	/// the selector.
	/// </summary>
	public Transform  one_dest;
	public Transform two_dest;
	public Transform three_dest;
	public Transform four_dest;
	public Transform five_dest;
	public Transform six_dest;
	public Transform seven_dest;
	public Transform eight_dest;
	public Transform nine_dest;
	public Transform ten_dest;
	public Transform eleven_dest;
	
	
	// Use this for initialization
	void Start ()
	{
		// The selector starts on node 2, not node 1.
		selector.transform.position = two_dest.transform.position;
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		// The two axes are checked independently, so a diagonal can start two Moves in one frame.
		// Both land after 0.2 s, and whichever is applied last decides the position.
		float up_down = Input.GetAxis ("Vertical");
		float side_to_side = Input.GetAxis ("Horizontal");
		
		
		
		/*				Level 1							*/
		if (cube1.GetComponent<ow_cube1>().inside) {
			// Node 1 leads only up, to node 2.
			if (up_down > 0) {
				StartCoroutine (Move2 ());
			}
			
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("level_Tutorial");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("level_Tutorial");
			}
			
		}
		
		
		
		
		
		
		
		/*         		Level 2								*/
		
		if (cube2.GetComponent<ow_cube2>().inside) {
			// Node 2 is the hub: down goes to 1, right to 4 and left to 3.
			if (up_down < 0) {
				StartCoroutine (Move1 ());
			}
			
			if (side_to_side > 0) {
				StartCoroutine (Move4 ());
			}
			
			if (side_to_side < 0) {
				StartCoroutine (Move3 ());
			}
			
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("testClouds");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("testClouds");
			}
			
		}
		
		
		/*         		Level 3								*/
		
		if (cube3.GetComponent<ow_cube3>().inside) {
			// From node 3, up goes to 5 and right goes back to 2.
			if (up_down > 0) {
				StartCoroutine (Move5 ());
			}
			
			if (side_to_side > 0) {
				StartCoroutine (Move2 ());
			}
			
			if (Input.GetButtonDown ("Jump")) {
				// From node 3 onward, node N loads level_(N+1). For example, node 3 loads level_4
				// and node 11 loads level_12.
				Application.LoadLevel ("level_4");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("level_4");
			}
			
		}
		
		
		/*         		Level 4								*/
		
		if (cube4.GetComponent<ow_cube4>().inside) {
			// Node 4 mirrors node 3: up goes to 6 and left goes back to 2.
			if (up_down > 0) {
				StartCoroutine (Move6 ());
			}
			
			if (side_to_side < 0) {
				StartCoroutine (Move2 ());
			}
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("level_5");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("level_5");
			}
		}
		
		
		/*         		Level 5								*/
		
		if (cube5.GetComponent<ow_cube5>().inside) {
			// Nodes 5 and 6 each go down to the node below them and up to node 7. Right from 5 or
			// left from 6 crosses between them.
			if (up_down < 0) {
				StartCoroutine (Move3 ());
			}
			if (up_down > 0) {
				StartCoroutine (Move7 ());
			}
			if (side_to_side > 0) {
				StartCoroutine (Move6 ());
			}
			
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("level_6");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("level_6");
			}
			
		}
		
		
		
		/*         		Level 6								*/
		
		if (cube6.GetComponent<ow_cube6>().inside) {
			if (up_down < 0) {
				StartCoroutine (Move4 ());
			}
			if (up_down > 0) {
				StartCoroutine (Move7 ());
			}
			if (side_to_side < 0) {
				StartCoroutine (Move5 ());
			}
			
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("level_7");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("level_7");
			}
		}
		/*         		Level 7								*/
		
		if (cube7.GetComponent<ow_cube7>().inside) {
			// Down from node 7 returns to node 6, not to node 5.
			if (up_down < 0) {
				StartCoroutine (Move6 ());
			}
			if (up_down > 0) {
				StartCoroutine (Move8 ());
			}
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("level_8");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("level_8");
			}
		}
		
		
		
		
		/*         		Level 8								*/
		
		if (cube8.GetComponent<ow_cube8>().inside) {
			// Nodes 7 to 11 form a straight chain: up moves to the next number and down to the
			// previous one.
			if (up_down < 0) {
				StartCoroutine (Move7 ());
			}
			if (up_down > 0) {
				StartCoroutine (Move9 ());
			}
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("level_9");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("level_9");
			}
		}
		
		
		/*         		Level 9								*/
		
		if (cube9.GetComponent<ow_cube9>().inside) {
			if (up_down < 0) {
				StartCoroutine (Move8 ());
			}
			if (up_down > 0) {
				StartCoroutine (Move10 ());
			}
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("level_10");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("level_10");
			}
		}
		
		
		/*         		Level 10								*/
		
		if (cube10.GetComponent<ow_cube10>().inside) {
			if (up_down < 0) {
				StartCoroutine (Move9 ());
			}
			if (up_down > 0) {
				StartCoroutine (Move11 ());
			}
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("level_11");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("level_11");
			}
			
		}
		
		
		
		/*         		Level 11								*/
		
		if (cube11.GetComponent<ow_cube11>().inside) {
			// Node 11 ends the chain, and only down leads anywhere.
			if (up_down < 0) {
				StartCoroutine (Move10 ());
			}
			
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("level_12");
			}
			
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("level_12");
			}
			
		}
		
		
	}
	
	/// <summary>
	/// Every Move method has the same shape and differs only in which destination it reads.
	/// </summary>
	IEnumerator Move1 ()
	{
		yield return new WaitForSeconds(0.2f);
		selector.transform.position = one_dest.transform.position;
	}
	IEnumerator Move2 ()
	{
		yield return new WaitForSeconds(0.2f);
		selector.transform.position = two_dest.transform.position;
	}
	IEnumerator Move3 ()
	{
		yield return new WaitForSeconds(0.2f);
		selector.transform.position = three_dest.transform.position;
	}
	IEnumerator Move4 ()
	{
		yield return new WaitForSeconds(0.2f);
		selector.transform.position = four_dest.transform.position;
	}
	IEnumerator Move5 ()
	{
		yield return new WaitForSeconds(0.2f);
		selector.transform.position = five_dest.transform.position;
	}
	
	IEnumerator Move6 ()
	{
		yield return new WaitForSeconds(0.2f);
		selector.transform.position = six_dest.transform.position;
	}
	IEnumerator Move7 ()
	{
		yield return new WaitForSeconds(0.2f);
		selector.transform.position = seven_dest.transform.position;
	}
	
	IEnumerator Move8 ()
	{
		yield return new WaitForSeconds(0.2f);
		selector.transform.position = eight_dest.transform.position;
	}
	
	IEnumerator Move9 ()
	{
		yield return new WaitForSeconds(0.2f);
		selector.transform.position = nine_dest.transform.position;
	}
	
	IEnumerator Move10 ()
	{
		yield return new WaitForSeconds(0.2f);
		selector.transform.position = ten_dest.transform.position;
	}
	
	IEnumerator Move11 ()
	{
		yield return new WaitForSeconds(0.2f);
		selector.transform.position = eleven_dest.transform.position;
	}
	
	
	
}
