/*
 * Drives a four-entry vertical menu. Each frame it checks which menu cube reports an overlap, then
 * moves the selector up or down with wrap-around, or on Jump or Submit loads that entry's scene or
 * quits. Selector moves go through Move1 to Move4, coroutines that place it on a destination
 * transform after 0.2 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menuSelect : MonoBehaviour
{
	
	
	public GameObject cube1;
	public GameObject cube2;
	public GameObject cube3;
	public GameObject cube4;
	public GameObject selector;
	public Transform  one_dest;
	public Transform two_dest;
	public Transform three_dest;
	public Transform four_dest;
	
	// Use this for initialization
	void Start ()
	{
		// The selector begins on the first entry when the scene starts.
		selector.transform.position = one_dest.transform.position;
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		// Positive means up and negative means down. Every frame the value is non-zero while a
		// flag is set, another Move coroutine starts.
		float up_down = Input.GetAxis ("Vertical");
		// Up from the first entry wraps to the fourth, and down goes to the second. Jump and
		// Submit both load intro.
		if (cube1.GetComponent<cube1_menu>().inside1) {
			if (up_down > 0) {
				StartCoroutine (Move4 ());
			}
			if (up_down < 0) {
				StartCoroutine (Move2 ());
			}
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("intro");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("intro");
			}
		}
		
		
		// The four checks are separate ifs, not else-ifs, so if two flags were set in one frame
		// both blocks would act.
		if (cube2.GetComponent<cube2_menu>().inside2) {
			if (up_down > 0) {
				StartCoroutine (Move1 ());
			}
			if (up_down < 0) {
				StartCoroutine (Move3 ());
			}	
			
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("overworld");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("overworld");
			}
		}	
		
		
		
		if (cube3.GetComponent<cube3_menu>().inside3) {
			if (up_down > 0) {
				StartCoroutine (Move2 ());
			}
			
			if (up_down < 0) {
				StartCoroutine (Move4 ());
			}
			
			if (Input.GetButtonDown ("Jump")) {
				Application.LoadLevel ("credits");
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.LoadLevel ("credits");
			}
		}
		
		
		// Down from the fourth entry wraps to the first. Jump or Submit here quits the
		// application.
		if (cube4.GetComponent<cube4_menu>().inside4) {
			if (up_down > 0) {
				StartCoroutine (Move3 ());
			}
			
			if (up_down < 0) {
				StartCoroutine (Move1 ());
			}
			
			if (Input.GetButtonDown ("Jump")) {
				Application.Quit ();
			}
			if (Input.GetButtonDown ("Submit")) {
				Application.Quit ();
			}
		}
		
		
		
	}
	
	
	/// <summary>
	/// Each Move waits 0.2 s, then copies its destination's world position to the selector. Holding
	/// the axis starts one per frame, and each lands on the same target.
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
	
	
}
