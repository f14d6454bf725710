using UnityEngine;

[System.Serializable]
public class escToMenu : MonoBehaviour
{
	
	// Update is called once per frame
	void Update ()
	{
		
		// GetButton is true on every frame the key is held, so the load is requested repeatedly
		// until the scene changes.
		if (Input.GetButton ("Cancel")) {
			Application.LoadLevel ("menu");
		}
		
		
		
		
	}
}
