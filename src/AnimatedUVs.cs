using UnityEngine;

/// <summary>
/// Scrolls the road texture; RoadRunner sets the scroll speed for each distance band.
/// </summary>
public class AnimatedUVs : MonoBehaviour {

	public static float speed;
}
