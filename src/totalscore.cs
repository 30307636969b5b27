/*
 * On start, adds coins and distance into a static total, displays it, and, if it beats the saved
 * best, shows the high-score banner and saves the new best.
 */
using UnityEngine;

public class totalscore : MonoBehaviour {

	public static int total;
	public UILabel totalscoreText;
	public GameObject DisplayHighScore;

	// Use this for initialization
	void Start () {
	
		total = EndGameCoin.coin + EndGameDistance.distance;
		
		totalscoreText.text = "  "+ total;
		
		// The stored best defaults to 0, so any positive first total counts, while a tie does not.
		if(total > PlayerPrefs.GetInt("HighScore"))
		{
			DisplayHighScore.SetActive(true);
			PlayerPrefs.SetInt("HighScore",total);				
			PlayerPrefs.Save();
		}
		else
			DisplayHighScore.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}		
}
