/*
 * Matches a click against the current card and treats only the sea turtle clone as correct. It
 * then hides the sea turtle, hippopotamus, kangaroo and turkey objects and hands control to
 * activecard for the next card or the end, followed by choiceanswer.
 */
using UnityEngine;

public class q16seaturtle : MonoBehaviour {
	
	public activecard activecard_;
	public choiceanswer choicee_;
	public GameObject seaturtle;
	public GameObject hippopotamus;
	public GameObject kangaroo;
	public GameObject turkey;
	
	public GameObject correct;
	public GameObject wrong;
	
	// Use this for initialization
	void Start () {
		
		activecard_ = (activecard)FindObjectOfType(typeof(activecard));
		choicee_ = (choiceanswer)FindObjectOfType(typeof(choiceanswer));
	
	}
	
	/// <summary>
	/// Overwritten in Start by FindObjectOfType, which runs after Awake.
	/// </summary>
	void Awake() {
		
		activecard_ = GetComponent<activecard> ();
		choicee_ = GetComponent<choiceanswer> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick () {
		// The expected name contains a space, unlike the seaturtle field, so only an object named
		// "sea turtle" with Unity's "(Clone)" suffix matches.
		if (activecard.ActiveItem.name == "sea turtle(Clone)") {
			
			correct.audio.Play();
			EndGameCoin.coin += 100;
			Score.ItemsAnswered.Add(this.gameObject.tag);
			
			Debug.Log ("correct");
			seaturtle.SetActive(false);
			hippopotamus.SetActive(false);
			kangaroo.SetActive(false);
			turkey.SetActive(false);
			displaynextcard();
			choicee_.displaychoice ();

			// Saves 16 under "sea turtle", again with the space.
			PlayerPrefs.SetInt("sea turtle",16);

		}
		
		
		else {
			wrong.audio.Play();
			Debug.Log ("Wrong!");
			seaturtle.SetActive(false);
			hippopotamus.SetActive(false);
			kangaroo.SetActive(false);
			turkey.SetActive(false);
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
