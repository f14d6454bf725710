/*
 * Hides the damage object 0.2 seconds after each time this component is enabled.
 */
using UnityEngine;
using System.Collections;



[System.Serializable]
public class damageIndicator : MonoBehaviour {

	public GameObject damage;

	IEnumerator Wait(){
		yield return new WaitForSeconds(0.2f);
	    damage.active = false;
		
	}
	
	void OnEnable() {
		StartCoroutine(Wait());
	}
	

}
