/*
 * Drives the game from its menu with the command strings that Play's Do runs: clicks, key presses
 * and frame steps. It then checks the engine's time scale, listener volume and scene name, which
 * objects are active, and a few static fields. Pause, resume, main menu, try again, the tips on
 * the loading screen, the high score panel and Escape are all covered. Each test begins on the
 * menu, because Play's constructor calls Program.Start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Pause and resume, the menus and the buttons that lead from one scene to another.</summary>
public class MenuTests : Play
{
	[Fact]
	public void PauseAndResumeButtonsStopAndRestartTheRun()
	{
		StartRun();
		Do("click PauseButton", "frames 60");
		// Pausing sets both time scale and volume to 0, so the 60 frames after it add no distance
		// and the label still reads " 0 m".
		Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
		Assert.True(Shown("ResumeButton") && Shown("MainMenuButton") && Shown("PauseBackground"));
		Assert.False(Shown("PauseButton") || Shown("JumpButton") || Shown("SlideButton"));
		Assert.Equal(" 0 m", Text("DistanceLabel"));
		Do("click ResumeButton", "frames 60");
		Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
		Assert.False(Shown("ResumeButton") || Shown("MainMenuButton") || Shown("PauseBackground"));
		Assert.True(Shown("PauseButton") && Shown("JumpButton") && Shown("SlideButton"));
		// The 60 frames after resuming add about 20 m, and the label shows only the whole metres.
		Assert.Equal(" 20 m", Text("DistanceLabel"));
	}

	[Fact]
	public void EscapeInTheRunPausesAndStopsTheMusic()
	{
		StartRun();
		// Escape must stop the music, not just mute it. isPlaying checks that.
		Assert.True(Find("Music").audio.isPlaying);
		Do("key escape", "frames 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Find("Music").audio.isPlaying);
		Assert.True(Shown("ResumeButton") && Shown("MainMenuButton") && Shown("PauseBackground"));
		Assert.False(Shown("PauseButton"));
	}

	[Fact]
	public void StartShowsOneTipThenTheRun()
	{
		// Two frames after Start reach the loading scene, and one more reaches the game.
		// StartRun's four frames cover this path.
		Do("click Start", "frames 2");
		Assert.Equal("loading", Engine.scene);
		// Exactly one tip child may be active. The "Tips" parent also starts with "Tip", so it is
		// left out.
		Assert.Single(Engine.Objects, o => o.name.StartsWith("Tip") && o.activeInHierarchy && o.name != "Tips");
		Do("frames 1");
		Assert.Equal("game", Engine.scene);
	}

	[Fact]
	public void MainMenuFromThePauseResetsTheRun()
	{
		StartRun();
		Do("frames 60", "click PauseButton", "click MainMenuButton", "frames 1");
		Assert.Equal("menu", Engine.scene);
		// Leaving from the pause must put time scale and volume back to 1, and clear distance and
		// the end flag. Otherwise they would carry into the next run.
		Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
		Assert.InRange(RoadRunner.distanceTraveled, 0, 1);
		Assert.False(EndGame.OnEndGame);
	}

	[Fact]
	public void TryAgainMenuAndBackLeaveTheScoreCard()
	{
		StartRun();
		HitObstacle();
		// Without a card the score card comes one frame after the hit. TryAgain then passes
		// through loading, and three more frames reach the game.
		Do("frames 1", "click TryAgain", "frames 1");
		Assert.Equal("loading", Engine.scene);
		Do("frames 3");
		HitObstacle();
		Do("frames 1", "click Menu", "frames 1");
		Assert.Equal("menu", Engine.scene);
		StartRun();
		HitObstacle();
		Do("frames 1", "click Back OnPress", "frames 1");
		Assert.Equal("menu", Engine.scene);
	}

	[Fact]
	public void TheHighScorePanelOpensAndCloses()
	{
		Do("click HighScore");
		Assert.True(Shown("HighScorePanel"));
		Do("click CloseHighScore");
		Assert.False(Shown("HighScorePanel"));
	}

	[Fact]
	public void EscapeOnTheMenuQuits()
	{
		// A first frame lets the menu come up. On the menu Escape quits, whereas in the shop it
		// only goes back.
		Do("frames 1", "key escape", "frames 1");
		Assert.True(Engine.quit);
	}
}
