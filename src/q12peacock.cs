/*
 * Checks a click on this object against the active card and rewards only the peacock clone. It
 * then hides the horse, hippopotamus, kangaroo and peacock objects and lets activecard spawn the
 * next card or end, after which choiceanswer redraws the options.
 */
using UnityEngine;

public class q12peacock : MonoBehaviour {
	
	public activecard activecard_;
	public choiceanswer choicee_;
	public GameObject horse;
	public GameObject hippopotamus;
	public GameObject kangaroo;
	public GameObject peacock;
	
	public GameObject correct;
	public GameObject wrong;
	
	// Use this for initialization
	void Start () {
		
		activecard_ = (activecard)FindObjectOfType(typeof(activecard));
		choicee_ = (choiceanswer)FindObjectOfType(typeof(choiceanswer));
	
	}
	
	/// <summary>
	/// These component lookups only hold until Start, which reassigns both fields from the scene.
	/// </summary>
	void Awake() {
		
		activecard_ = GetComponent<activecard> ();
		choicee_ = GetComponent<choiceanswer> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick () {
		if (activecard.ActiveItem.name == "peacock(Clone)") {
			
			correct.audio.Play();
			EndGameCoin.coin += 100;
			Score.ItemsAnswered.Add(this.gameObject.tag);
			
			Debug.Log ("correct");
			horse.SetActive(false);
			hippopotamus.SetActive(false);
			kangaroo.SetActive(false);
			peacock.SetActive(false);
			displaynextcard();
			choicee_.displaychoice ();

			// Stores question number 12 under the "peacock" key after the next card and the
			// choices are already set up.
			PlayerPrefs.SetInt("peacock",12);

		}
		
		
		else {
			wrong.audio.Play();
			Debug.Log ("Wrong!");
			horse.SetActive(false);
			hippopotamus.SetActive(false);
			kangaroo.SetActive(false);
			peacock.SetActive(false);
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
