using UnityEngine;

/// <summary>
/// The whole metres of the run that ended.
/// </summary>
public class EndGameDistance : MonoBehaviour {

	public static int distance = 0;
}
