using UnityEngine;

/// <summary>
/// The player sprite's state; enemyKill clears dead when it sends the player back to spawn.
/// </summary>
[System.Serializable]
public class playerController : MonoBehaviour
{
	public bool dead;
}
