using UnityEngine;

/// <summary>
/// On the player: meeting an object tagged "Obstacle" ends the run and shows the end-of-run panel.
/// </summary>
public class EndGame : MonoBehaviour {

	public static bool OnEndGame = false;
	public GameObject EndPanel;

	// Static fields keep their values across scene loads, so each run starts here.
	void Start () {
		OnEndGame = false;
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "Obstacle" && !OnEndGame) {
			OnEndGame = true;
			EndGameDistance.distance = (int)RoadRunner.distanceTraveled;
			EndPanel.SetActive(true);
		}
	}
}
