using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// On the end-of-run panel: shows the four answer buttons of the quiz card on show.
/// </summary>
public class choiceanswer : MonoBehaviour {

	// The twenty answer buttons, named after their animals.
	public GameObject[] choices;

	// Each card's four choices, by the card's tag.
	static readonly Dictionary<string, string[]> Choices = new Dictionary<string, string[]> {
		{ "anteater", new[] { "anteater", "donkey", "elephant", "peacock" } },
		{ "cobra", new[] { "porcupine", "rhinoceros", "walrus", "cobra" } },
		{ "deer", new[] { "horse", "ostrich", "rabbit", "deer" } },
		{ "donkey", new[] { "seaturtle", "donkey", "swallow", "turkey" } },
		{ "elephant", new[] { "anteater", "parrot", "elephant", "cobra" } },
		{ "hippopotamus", new[] { "porcupine", "hippopotamus", "walrus", "whale" } },
		{ "horse", new[] { "horse", "ostrich", "rabbit", "deer" } },
		{ "kangaroo", new[] { "monkey", "donkey", "kangaroo", "cobra" } },
		{ "monkey", new[] { "monkey", "rhinoceros", "walrus", "peacock" } },
		{ "ostrich", new[] { "anteater", "ostrich", "elephant", "deer" } },
		{ "parrot", new[] { "porcupine", "parrot", "swallow", "turkey" } },
		{ "peacock", new[] { "horse", "hippopotamus", "kangaroo", "peacock" } },
		{ "porcupine", new[] { "porcupine", "donkey", "rabbit", "cobra" } },
		{ "rabbit", new[] { "monkey", "ostrich", "rabbit", "peacock" } },
		{ "rhinoceros", new[] { "seaturtle", "rhinoceros", "elephant", "deer" } },
		{ "sea turtle", new[] { "seaturtle", "hippopotamus", "kangaroo", "turkey" } },
		{ "swallow", new[] { "porcupine", "rhinoceros", "swallow", "cobra" } },
		{ "turkey", new[] { "anteater", "ostrich", "elephant", "turkey" } },
		{ "walrus", new[] { "horse", "hippopotamus", "walrus", "deer" } },
		{ "whale", new[] { "monkey", "donkey", "rabbit", "whale" } },
	};

	// None is shown when no card is on show.
	public void displaychoice () {
		string[] shown = activecard.ActiveItem == null ? new string[0] : Choices[activecard.ActiveItem.tag];
		foreach (GameObject choice in choices) {
			choice.SetActive(System.Array.IndexOf(shown, choice.name) >= 0);
		}
	}
}
