using UnityEngine;

/// <summary>
/// The coins of the end-of-run quiz: 100 a right answer.
/// </summary>
public class EndGameCoin : MonoBehaviour {

	public static int coin = 0;
}
