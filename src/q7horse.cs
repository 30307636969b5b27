/*
 * Answer button for the horse question. On a click it compares the active card's name with the
 * horse clone and plays the matching sound. A correct answer adds 100 coins, records the tag and
 * saves the value 7 under "horse". Both branches hide the four choice objects, move activecard on
 * to its next card or its end, and then call displaychoice.
 */
using UnityEngine;

public class q7horse : MonoBehaviour {
	
	public activecard activecard_;
	public choiceanswer choicee_;
	public GameObject horse;
	public GameObject ostrich;
	public GameObject rabbit;
	public GameObject deer;
	public GameObject correct;
	public GameObject wrong;
	
	// Use this for initialization
	void Start () {
		
		activecard_ = (activecard)FindObjectOfType(typeof(activecard));		
		choicee_ = (choiceanswer)FindObjectOfType(typeof(choiceanswer));
	}
	
	/// <summary>
	/// Start runs after this and overwrites both fields with FindObjectOfType results.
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
		// A spawned copy carries the "(Clone)" suffix that Instantiate adds to the name.
		if (activecard.ActiveItem.name == "horse(Clone)") 
		{
			correct.audio.Play();
			EndGameCoin.coin += 100;				
			Score.ItemsAnswered.Add( this.gameObject.tag );									
			Debug.Log("correct");
			horse.SetActive(false);
			ostrich.SetActive(false);
			rabbit.SetActive(false);
			deer.SetActive(false);
			displaynextcard();
			choicee_.displaychoice();			
			PlayerPrefs.SetInt("horse", 7);	
		}	
		else   
		{
			wrong.audio.Play();
			Debug.Log("Wrong!");
			horse.SetActive(false);
			ostrich.SetActive(false);
			rabbit.SetActive(false);
			deer.SetActive(false);
			displaynextcard();
			choicee_.displaychoice();
		}

	}
	
	/// <summary>
	/// When no cards remain, end is called instead.
	/// </summary>
	private void displaynextcard()
	{
		if(activecard_.IsMoreDropItemAvailable())			
			activecard_.SpawnNextDropItem();
		else			
			activecard_.end();	
	}
	
}
