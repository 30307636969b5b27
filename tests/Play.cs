using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static, as the engine is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example on empty saved prefs in a folder of its own, and drives it by its commands.</summary>
public abstract class Play : IDisposable
{
	protected Play()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "runner-tests-" + Environment.ProcessId, "playerprefs.txt");
		PlayerPrefs.Reload();
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
		Engine.errors.Clear();
		Program.Start();
	}

	public void Dispose()
	{
		Assert.Empty(Engine.errors);
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Assert.Equal("", Program.Command(command));
	}

	protected static GameObject Find(string name)
	{
		return Engine.Find(name);
	}

	protected static bool Shown(string name)
	{
		return Find(name) != null && Find(name).activeInHierarchy;
	}

	protected static string Text(string name)
	{
		return Find(name).GetComponent<UILabel>().text;
	}

	/// <summary>Start on the menu, the loading screen, and the run's first frame.</summary>
	protected static void StartRun()
	{
		Do("click Start", "frames 4");
		Assert.Equal("game", Engine.scene);
	}

	/// <summary>The first card comes 10 s into the run; the player picks it up.</summary>
	protected static void PickUpFirstCard()
	{
		Do("frames 610", "touch cobra(Clone)", "frames 1");
	}

	/// <summary>Runs on until an obstacle has spawned, runs into it, and gives the whole metres run then.</summary>
	protected static int HitObstacle()
	{
		for (int i = 0; i < 100 && !Engine.Objects.Any(o => o.tag == "Obstacle"); i++)
			Do("frames 30");
		int metres = (int)RoadRunner.distanceTraveled;
		Do("touch " + Engine.Objects.First(o => o.tag == "Obstacle").name, "frames 1");
		return metres;
	}
}
