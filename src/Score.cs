/*
 * Keeps the run's score in static fields and shows it on a label every frame. Start zeroes the
 * counters and clears ItemsCollected and the end-game coins, and each IncreaseScore call adds
 * ScoreCounter.
 */
using System.Collections.Generic;
using UnityEngine;

public class Score : MonoBehaviour 
{
    public UILabel score;

    public static List<string> ItemsCollected = new List<string>(20);
    public static List<string> ItemsAnswered = new List<string>(20);

    public static int cardcounter = 0;
    public static int count = 0;
    public static int ScoreCount = 0;
    public static int ScoreCounter = 1;

    void Start()
    {
        ScoreCounter = 1;
        ScoreCount = 0;
        cardcounter = 0;
        ItemsCollected.Clear();
        EndGameCoin.coin = 0;
    }

	void Update () 
    {
        score.text = "" + ScoreCount;
	}

    public void IncreaseScore()
    {
        ScoreCount += ScoreCounter;
    }
}
