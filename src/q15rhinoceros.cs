/*
 * Grades a click against the card shown by activecard: the rhinoceros clone earns 100 coins and a
 * recorded tag, and anything else gets only the wrong sound. Both paths hide the sea turtle,
 * rhinoceros, elephant and deer objects, then spawn the next card or end the round and redisplay
 * the choices.
 */
using UnityEngine;

public class q15rhinoceros : MonoBehaviour {
	
	public activecard activecard_;
	public choiceanswer choicee_;
	
	public GameObject seaturtle;
	public GameObject rhinoceros;
	public GameObject elephant;
	public GameObject deer;
	
	public GameObject correct;
	public GameObject wrong;
	
	// Use this for initialization
	void Start () {
		
		activecard_ = (activecard)FindObjectOfType(typeof(activecard));
		choicee_ = (choiceanswer)FindObjectOfType(typeof(choiceanswer));
	
	}
	
	/// <summary>
	/// Awake precedes Start, so the scene lookups in Start replace these values.
	/// </summary>
	void Awake() {
		
		activecard_ = GetComponent<activecard> ();
		choicee_ = GetComponent<choiceanswer> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick () {
		if (activecard.ActiveItem.name == "rhinoceros(Clone)") {
			
			correct.audio.Play();
			EndGameCoin.coin += 100;
			Score.ItemsAnswered.Add(this.gameObject.tag);
			
			Debug.Log ("correct");
			seaturtle.SetActive(false);
			rhinoceros.SetActive(false);
			elephant.SetActive(false);
			deer.SetActive(false);
			displaynextcard();
			choicee_.displaychoice ();

			// Records 15 under the "rhinoceros" key after the next card is set up.
			PlayerPrefs.SetInt("rhinoceros",15);

		}
		
		
		else {
			wrong.audio.Play();
			Debug.Log ("Wrong!");
			seaturtle.SetActive(false);
			rhinoceros.SetActive(false);
			elephant.SetActive(false);
			deer.SetActive(false);
			displaynextcard();
			
			choicee_.displaychoice ();
		}
	}
	
	void displaynextcard () {
		
		// if still contain question
		// else end
		
		if (activecard_.IsMoreDropItemAvailable()) {
			activecard_.SpawnNextDropItem ();
		}
		
		else {
			activecard_.end();               // end game and display score card
		}
	}

}
