/*
 * Checks the running scene. It covers distance and its label, speed bands keyed on distance, the
 * score counter and spawned objects. It also covers the cards that come every ten seconds, move
 * along x and are removed, and the pick-up that records a card's tag. Static fields are set
 * directly, and one frame is stepped so the scripts react.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The run: distance, speed bands, score, spawners, cards and their pick-up.</summary>
public class RunTests : Play
{
	[Fact]
	public void DistanceLabelShowsTheWholeMetresRun()
	{
		StartRun();
		Do("frames 60");
		Assert.InRange(RoadRunner.distanceTraveled, 19f, 22f);
		// The label is a space, the distance truncated to an int, then " m".
		Assert.Equal(" " + (int)RoadRunner.distanceTraveled + " m", Text("DistanceLabel"));
	}

	[Fact]
	public void SpeedBandsFollowTheDistanceButNotDuringABoost()
	{
		StartRun();
		// One frame after setting distance the bands update. At 1300 m the speeds are 3.2, 13, 14
		// and 20, and at 3000 m obstacles move at 21 and power-ups at 22.
		RoadRunner.distanceTraveled = 1300;
		Do("frames 1");
		Assert.Equal((3.2f, 13f, 14f, 20f), (AnimatedUVs.speed, Obstacle.speed, PowerUp.speed, RoadRunner.travelSpeed));
		RoadRunner.distanceTraveled = 3000;
		Do("frames 1");
		Assert.Equal((21f, 22f), (Obstacle.speed, PowerUp.speed));
		// During a boost, a distance of 0 must not pull the speeds back down.
		PowerUp.Boost = true;
		RoadRunner.distanceTraveled = 0;
		Do("frames 1");
		// Boost is static and Play's constructor does not reset it, so it is cleared before
		// asserting.
		PowerUp.Boost = false;
		Assert.Equal((21f, 22f), (Obstacle.speed, PowerUp.speed));
	}

	[Fact]
	public void ScoreLabelCountsEachIncreaseAndStartsAtZero()
	{
		StartRun();
		Find("Score").SendMessage("IncreaseScore");
		Find("Score").SendMessage("IncreaseScore");
		Do("frames 1");
		Assert.Equal("2", Text("ScoreLabel"));
		// Loading the game scene again puts the score back to 0.
		Do("load game", "frames 1");
		Assert.Equal("0", Text("ScoreLabel"));
	}

	[Fact]
	public void ObstaclesHousesAndMeteorsSpawnInTheRun()
	{
		StartRun();
		Do("frames 600");
		string[] names = Engine.Objects.Select(o => o.name).ToArray();
		Assert.Contains(names, n => n.StartsWith("house") && n.EndsWith("(Clone)"));
		Assert.Contains("MeteorRain(Clone)", names);
		Assert.Contains(names, n => n.StartsWith("coins") && n.EndsWith("(Clone)"));
	}

	[Fact]
	public void CardsComeEveryTenSecondsRunTowardMinusXAndGoPastMinus30()
	{
		StartRun();
		Do("frames 590");
		Assert.Null(Find("cobra(Clone)"));
		// The card appears between frames 590 and 610.
		Do("frames 20");
		GameObject card = Find("cobra(Clone)");
		Vector3 start = card.transform.position;
		Do("frames 60");
		// Within 60 frames the card moves 8 units toward minus x, and z stays unchanged.
		Assert.Equal(start.x - 8, card.transform.position.x, 1);
		Assert.Equal(start.z, card.transform.position.z, 3);
		Do("frames 400");
		Assert.Null(Find("cobra(Clone)"));
		// The total is 1210 frames, which is when the second card, the deer, is in play.
		Do("frames 140");
		Assert.NotNull(Find("deer(Clone)"));
	}

	[Fact]
	public void PickingACardUpRecordsItsTagAndSpawnsItsEffect()
	{
		StartRun();
		PickUpFirstCard();
		Assert.Null(Find("cobra(Clone)"));
		Assert.NotNull(Find("CardEffect(Clone)"));
		Assert.Equal(new[] { "cobra" }, Score.ItemsCollected);
	}

	[Fact]
	public void TheScreenIsKeptAwake()
	{
		// Play's constructor sets SystemSetting, so one frame shows that the game itself asks for
		// NeverSleep.
		Do("frames 1");
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}
}
