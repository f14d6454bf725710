using UnityEngine;


[System.Serializable]
public class enemyLife : MonoBehaviour {

    public float lifespan;

	// Use this for initialization
	public void  Awake () {
		// The object is destroyed lifespan seconds after it wakes. Zero destroys it at the end of
		// the frame.
		Destroy (gameObject, lifespan);
	}
}
