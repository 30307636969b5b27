using UnityEngine;

/// <summary>
/// On the end-of-run panel: shows the cards picked up in the run one at a time, and at the end
/// banks the quiz coins and shows the score card.
/// </summary>
public class activecard : MonoBehaviour {

	public static GameObject ActiveItem;
	// The twenty quiz cards, named and tagged like the cards of the run.
	public GameObject[] DropItems;
	public GameObject ScoreCard;

	void Start () {
		if (IsMoreDropItemAvailable()) {
			SpawnNextDropItem();
		}
		else {
			end();
		}
		GetComponent<choiceanswer>().displaychoice();
	}

	public bool IsMoreDropItemAvailable () {
		return Score.ItemsCollected.Count > 0;
	}

	public void SpawnNextDropItem () {
		RemoveActiveItem();
		string tag = Score.ItemsCollected[0];
		Score.ItemsCollected.RemoveAt(0);
		foreach (GameObject item in DropItems) {
			if (item.tag == tag) {
				ActiveItem = (GameObject)Instantiate(item, transform.position, transform.rotation);
			}
		}
	}

	public void end () {
		RemoveActiveItem();
		PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + EndGameCoin.coin);
		PlayerPrefs.Save();
		ScoreCard.SetActive(true);
	}

	void RemoveActiveItem () {
		if (ActiveItem != null) {
			Destroy(ActiveItem);
		}
		ActiveItem = null;
	}
}
