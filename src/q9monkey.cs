/*
 * Answer button for the monkey question. On a click the active card's name is compared with the
 * monkey clone and the correct or wrong sound plays. A right answer adds 100 coins, records the
 * tag and saves 9 under "monkey". Either way all four choices are hidden, the next card or the end
 * follows, and new choices are shown.
 */
using UnityEngine;

public class q9monkey : MonoBehaviour {
	
	public activecard activecard_;
	public choiceanswer choicee_;
	public GameObject monkey;
	public GameObject rhinoceros;
	public GameObject walrus;
	public GameObject peacock;
	public GameObject correct;
	public GameObject wrong;
	
	// Use this for initialization
	void Start () {
		
		activecard_ = (activecard)FindObjectOfType(typeof(activecard));
		choicee_ = (choiceanswer)FindObjectOfType(typeof(choiceanswer));
	}
	
	/// <summary>
	/// Start later overwrites both fields with the scene-wide objects it finds.
	/// </summary>
	void Awake()
	{
		activecard_ = GetComponent<activecard>();
		choicee_ = GetComponent<choiceanswer>();
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnClick()
	{
		// The "(Clone)" suffix comes from Instantiate naming the spawned card.
		if (activecard.ActiveItem.name == "monkey(Clone)") 
		{
			correct.audio.Play();
			EndGameCoin.coin += 100;				
			Score.ItemsAnswered.Add( this.gameObject.tag );									
			Debug.Log("correct");
			monkey.SetActive(false);
			rhinoceros.SetActive(false);
			walrus.SetActive(false);
			peacock.SetActive(false);
			displaynextcard();
			choicee_.displaychoice();			
			PlayerPrefs.SetInt("monkey", 9);	
		}	
		else   
		{
			wrong.audio.Play();
			Debug.Log("Wrong!");
			monkey.SetActive(false);
			rhinoceros.SetActive(false);
			walrus.SetActive(false);
			peacock.SetActive(false);
			displaynextcard();
			choicee_.displaychoice();
		}

	}
	
	/// <summary>
	/// The same advance rule as the other question buttons: next card if available, otherwise end.
	/// </summary>
	private void displaynextcard()
	{
		if(activecard_.IsMoreDropItemAvailable())			
			activecard_.SpawnNextDropItem();
		else			
			activecard_.end();	
	}
}
