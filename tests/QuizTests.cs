/*
 * Checks the end of a run. Each card picked up is asked in turn through activecard.ActiveItem,
 * with four animal buttons. A right answer adds 100 to EndGameCoin.coin and a wrong one adds
 * nothing. After the last card, or at once if there is none, the score card shows coins plus
 * distance. That total is saved as HighScore when higher, and the coins are added to TotalCoin.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The end of a run: the quiz on the cards picked up, the score card, and the next run.</summary>
public class QuizTests : Play
{
	static string[] ShownChoices()
	{
		// Button names are animal names without spaces. The result keeps the order of
		// Scenes.Animals, so the expected arrays are in that order.
		return Scenes.Animals.Select(a => a.Replace(" ", "")).Where(Shown).ToArray();
	}

	[Fact]
	public void AnObstacleEndsTheRunAndShowsTheQuizOnTheCardPickedUp()
	{
		StartRun();
		PickUpFirstCard();
		Assert.False(Shown("EndPanel"));
		// HitObstacle returns the whole metres at the moment of the hit, and
		// EndGameDistance.distance must match them.
		Assert.Equal(HitObstacle(), EndGameDistance.distance);
		Assert.True(EndGame.OnEndGame);
		Assert.True(Shown("EndPanel"));
		Assert.Equal("cobra(Clone)", activecard.ActiveItem.name);
		Assert.Equal(new[] { "cobra", "porcupine", "rhinoceros", "walrus" }, ShownChoices());
		Assert.False(Shown("ScoreCard"));
	}

	[Fact]
	public void RightAnswersPayAndWrongOnesDontThenTheScoreCardBanksTheCoins()
	{
		StartRun();
		PickUpFirstCard();
		// 600 frames after the first card the second card, the deer, has come.
		Do("frames 600", "touch deer(Clone)");
		HitObstacle();
		Do("click cobra", "frames 1");
		Assert.Equal(100, EndGameCoin.coin);
		Assert.True(Find("CorrectSound").audio.isPlaying);
		Assert.Equal("deer(Clone)", activecard.ActiveItem.name);
		// A right answer destroys the card it answered and moves on to the next one.
		Assert.Null(Find("cobra(Clone)"));
		Assert.Equal(new[] { "deer", "horse", "ostrich", "rabbit" }, ShownChoices());
		Do("click horse", "frames 1");
		// The wrong answer leaves the coins at 100. With no card left, the choices hide and the
		// score card shows.
		Assert.Equal(100, EndGameCoin.coin);
		Assert.True(Find("WrongSound").audio.isPlaying);
		Assert.Null(activecard.ActiveItem);
		Assert.Empty(ShownChoices());
		Assert.True(Shown("ScoreCard"));
		// For example, 100 coins plus a distance of 150 m gives "  250", with two leading spaces.
		int total = 100 + EndGameDistance.distance;
		Assert.Equal("  " + total, Text("TotalScoreLabel"));
		Assert.True(Shown("NewHighScore"));
		// The prefs start empty, so any total is a new high score.
		Assert.Equal((total, 100), (PlayerPrefs.GetInt("HighScore"), PlayerPrefs.GetInt("TotalCoin")));
	}

	[Fact]
	public void ARightAnswerIsSavedUnderTheAnimalsName()
	{
		StartRun();
		Do("frames 8630", "touch rhinoceros(Clone)", "frames 3010", "touch whale(Clone)");
		HitObstacle();
		Do("click rhinoceros", "frames 1", "click whale", "frames 1");
		// A right answer saves a value under the animal's name: 15 for rhinoceros and 20 for
		// whale.
		Assert.Equal((15, 20), (PlayerPrefs.GetInt("rhinoceros"), PlayerPrefs.GetInt("whale")));
	}

	[Fact]
	public void WithNoCardTheScoreCardComesAtOnce()
	{
		// The high score is set beyond reach, so NewHighScore must stay hidden.
		PlayerPrefs.SetInt("HighScore", 100000);
		StartRun();
		HitObstacle();
		Do("frames 1");
		Assert.Null(activecard.ActiveItem);
		Assert.Empty(ShownChoices());
		Assert.True(Shown("ScoreCard"));
		Assert.Equal("  " + EndGameDistance.distance, Text("TotalScoreLabel"));
		Assert.False(Shown("NewHighScore"));
	}

	[Fact]
	public void TheCardsOfAnAbandonedRunAreNotAsked()
	{
		StartRun();
		PickUpFirstCard();
		// The cobra picked up here must be dropped when the run is left for the menu.
		Do("click PauseButton", "click MainMenuButton", "frames 1");
		StartRun();
		HitObstacle();
		Assert.Null(activecard.ActiveItem);
		Assert.True(Shown("ScoreCard"));
	}

	[Fact]
	public void ASecondRunStartsLikeTheFirst()
	{
		StartRun();
		PickUpFirstCard();
		HitObstacle();
		// Cobra is right, so TotalCoin becomes 100. Four frames after TryAgain the new run has
		// begun.
		Do("click cobra", "frames 1", "click TryAgain", "frames 4");
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCoin"));
		Assert.Equal(" 0 m", Text("DistanceLabel"));
		PickUpFirstCard();
		// Only the second run's card is recorded, because the first run's cobra was cleared.
		Assert.Equal(new[] { "cobra" }, Score.ItemsCollected);
		Assert.InRange(RoadRunner.distanceTraveled, 200, 210);
		HitObstacle();
		// Rhinoceros is a wrong answer for the cobra card, so the total is the distance alone and
		// the saved coins stay 100.
		Do("click rhinoceros", "frames 1");
		Assert.Equal("  " + EndGameDistance.distance, Text("TotalScoreLabel"));
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCoin"));
	}
}
