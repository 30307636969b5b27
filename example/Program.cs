// The start of the game: does the host's part (Scenes.cs builds the scenes) and reads one command a
// line from standard input until its end or Application.Quit. What the game does, src/ does.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Start comes first so a scene is loaded before the first command. The loop tests Engine.quit
	/// before reading, so no line is read after a command quits, and an empty answer prints
	/// nothing.
	/// </summary>
	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string answer = Command(line);
			if (answer.Length > 0)
				Console.WriteLine(answer);
		}
	}

	/// <summary>
	/// Register must run before Load, which calls the builder stored under "menu". Resetting quit
	/// lets a host that quit before start again.
	/// </summary>
	public static void Start()
	{
		Scenes.Register();
		Engine.quit = false;
		Engine.Load("menu");
	}

	/// <summary>Carries out one command and returns what it has to say, or "".</summary>
	public static string Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// rest keeps everything after the first word with its inner spaces, so "touch sea turtle"
		// gives "sea turtle". click reads only words[1] and words[2].
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : "";
		int count;
		switch (words.Length == 0 ? "" : words[0])
		{
			case "":
				return "";
			case "frames":
				// A missing or non-numeric argument fails TryParse, and a negative count is
				// refused too; "frames 0" steps nothing and says nothing.
				if (!int.TryParse(rest, out count) || count < 0)
					return "frames takes a number";
				// Stops early once a frame quits.
				for (int i = 0; i < count && !Engine.quit; i++)
					Engine.Step(1f / 60);
				return "";
			case "click":
				if (words.Length < 2)
					return "click takes an object";
				GameObject button = Engine.Find(words[1]);
				if (button == null)
					return "no object named " + words[1];
				if (!button.activeInHierarchy)
					return words[1] + " is hidden and takes no click";
				// The optional third word picks the message; the default OnClick is what the
				// button scripts answer.
				button.SendMessage(words.Length > 2 ? words[2] : "OnClick");
				return "";
			case "key":
				// The released key is seen by Input.GetKeyUp during the next frame only.
				if (rest != "escape")
					return "the only key is escape";
				Engine.ReleaseKey(KeyCode.Escape);
				return "";
			case "touch":
				// The player is found by tag, the other object by its whole name; Touch sends
				// OnTriggerEnter both ways.
				GameObject player = Engine.Objects.FirstOrDefault(o => o.tag == "Player");
				GameObject other = Engine.Find(rest);
				if (player == null)
					return "no player in this scene";
				if (other == null)
					return "no object named " + rest;
				Engine.Touch(player, other);
				return "";
			case "load":
				if (!Engine.scenes.ContainsKey(rest))
					return "no scene named " + rest + "; there are " + string.Join(", ", Engine.scenes.Keys);
				Engine.Load(rest);
				return "";
			case "show":
				return Show();
			default:
				return "unknown command " + words[0] + "; try frames N, click OBJECT [MESSAGE], key escape, touch OBJECT, load SCENE or show";
		}
	}

	/// <summary>What the screen would show.</summary>
	static string Show()
	{
		StringBuilder text = new StringBuilder("scene " + Engine.scene + "\n");
		// Starts only from root objects; Tree reaches their children.
		foreach (GameObject o in Engine.Objects.Where(o => o.transform.parent == null))
			Tree(o, "", text);
		string sounds = string.Join(", ", Engine.Objects.Where(o => o.audio != null && o.audio.isPlaying).Select(o => o.name));
		text.Append("sounds playing: " + (sounds.Length > 0 ? sounds : "none") + "\n");
		// The invariant culture prints decimals with a dot on any machine.
		text.Append(string.Format(CultureInfo.InvariantCulture, "Time.timeScale {0}, AudioListener.volume {1}, Screen.sleepTimeout {2}", Time.timeScale, AudioListener.volume, Screen.sleepTimeout));
		return text.ToString();
	}

	static void Tree(GameObject o, string indent, StringBuilder text)
	{
		// A hidden object is skipped with its whole subtree, so only objects shown in the
		// hierarchy are listed.
		if (!o.activeSelf)
			return;
		UILabel label = o.GetComponent<UILabel>();
		text.Append(indent + o.name + (label != null ? ": \"" + label.text + "\"" : "") + "\n");
		for (int i = 0; i < o.transform.childCount; i++)
			Tree(o.transform.GetChild(i).gameObject, indent + "  ", text);
	}
}
