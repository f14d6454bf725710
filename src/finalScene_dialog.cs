/*
 * Plays a timed closing dialogue: after 8 seconds it shows three lines on the main camera,
 * switches to the second camera for seven more, then fades and loads credits2.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


[System.Serializable]
public class finalScene_dialog : MonoBehaviour {
	
	public Text targetText;
	public GameObject fadeCam;
	
	public GameObject blacklower;
	public GameObject blacklower_cam2;
	
	public GameObject mainCam;
	public GameObject cam2;
	
	
	
	public IEnumerator Start(){
		
		
		yield return new WaitForSeconds(8);
		
		// Each camera is paired with its own lower black overlay, and they are switched together
		// so only the active view's overlay shows.
		mainCam.active = true;
		cam2.active = false;
		
		blacklower.active = true;
		blacklower_cam2.active = false;
		
		targetText.text = "Oh Seer, smoke rises from the North!";
		yield return new WaitForSeconds(4);
		
		targetText.text = "We felt a terrible quake in the Mountains.";
		yield return new WaitForSeconds(5);
		
		targetText.text = "We fear for Aethel's life.";
		yield return new WaitForSeconds(4);
		
		
		// The text is cleared before the camera swap so the last line is not left showing on the
		// new view.
		targetText.text = string.Empty;
		
		
		blacklower.active = false;
		
		mainCam.active = false;
		cam2.active = true;
		
		blacklower_cam2.active = true;
		
		targetText.text = "I felt it too, my friends.";
		yield return new WaitForSeconds(5);
		
		targetText.text = "I can no longer sense Evil on the Mountain Air.";
		yield return new WaitForSeconds(7);
		
		targetText.text = "Aethel has defeated Soltetra, the creator of these creatures.";
		yield return new WaitForSeconds(5);
		
		targetText.text = "His evil shall no longer plague our lands.";
		yield return new WaitForSeconds(6);
		
		targetText.text = "But I fear Aethel and her little friend are lost.";
		yield return new WaitForSeconds(6);
		
		targetText.text = "I hope they did not perish.";
		yield return new WaitForSeconds(7);
		
		targetText.text = "May the Winds guide them both....";
		yield return new WaitForSeconds(7);
		
		targetText.text = string.Empty;
		
		
		
		blacklower_cam2.active = false;
		
		
		fadeCam.GetComponent<FadeOut_enabled>().enabled = true;
		
		// The whole scene runs 8 + 13 + 43 + 10 = 74 seconds before credits2 loads.
		yield return new WaitForSeconds(10);
		Application.LoadLevel("credits2");
		
	}
	
	
}
