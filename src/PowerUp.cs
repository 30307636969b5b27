using UnityEngine;

/// <summary>
/// Power-up pick-ups: RoadRunner sets their speed for each distance band, and no band changes the
/// speeds while Boost is on.
/// </summary>
public class PowerUp : MonoBehaviour {

	public static bool Boost = false;
	public static float speed;
}
