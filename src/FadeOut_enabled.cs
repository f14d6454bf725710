using UnityEngine;

/// <summary>
/// Fades the view to black once it is enabled, so the scene leaves it disabled at the start.
/// alpha is the fade: 0 is clear and 1 is full black, reached after fadeTime seconds.
/// </summary>
[System.Serializable]
public class FadeOut_enabled : MonoBehaviour
{
	public float fadeTime = 2.0f;
	public float alpha;
	
	void Update ()
	{
		alpha = System.Math.Min (alpha + Time.deltaTime / fadeTime, 1);
	}
}
