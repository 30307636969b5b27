using UnityEngine;

/// <summary>
/// The player's movement; the pause menu resets these before it loads the menu.
/// </summary>
public class Move : MonoBehaviour {

	public static float RushSpeed = 1;
	public static float verticalSpeed = 0f;
	public static bool RushLimit = false;
}
