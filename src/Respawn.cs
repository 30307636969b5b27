using UnityEngine;

/// <summary>
/// Counts down by one for each card picked up.
/// </summary>
public class Respawn : MonoBehaviour {

	public static int x;
}
