using UnityEngine;

/// <summary>
/// Set when an enemy bullet destroys the player; read by the play level's screens. The rest of
/// this script is not in this project.
/// </summary>
[System.Serializable]
public class EnemyBulletCollision : MonoBehaviour
{
	[System.NonSerialized]
	public static bool
		isPlayerDestroyed = false;
}
