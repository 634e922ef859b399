using UnityEngine;

/// <summary>
/// Set while the player steers the drone; the health bar is not drawn then. The rest of this
/// script is not in this project.
/// </summary>
[System.Serializable]
public class GunScript : MonoBehaviour
{
	[System.NonSerialized]
	public static bool
		isDroneActive = false;
}
