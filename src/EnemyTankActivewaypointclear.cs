using UnityEngine;

/// <summary>
/// Set between enemy waves: isNextBox while the next box is shown, LastWaveClear once the last wave
/// is cleared. The rest of this script is not in this project.
/// </summary>
[System.Serializable]
public class EnemyTankActivewaypointclear : MonoBehaviour
{
	[System.NonSerialized]
	public static bool
		isNextBox = false;
	[System.NonSerialized]
	public static bool
		LastWaveClear = false;
}
