using UnityEngine;

/// <summary>
/// The music object: it makes itself the Sound that the pause stops.
/// </summary>
public class MusicVoumeController : MonoBehaviour {

	public static float volume = 1f;

	void Awake () {
		panel.Sound = gameObject;
	}
}
