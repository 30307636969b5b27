using UnityEngine;

/// <summary>
/// Obstacles of the run; RoadRunner sets their speed for each distance band.
/// </summary>
public class Obstacle : MonoBehaviour {

	public static float speed;
}
