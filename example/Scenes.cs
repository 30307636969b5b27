// The host's part of the engine: each scene's objects, children, components and inspector values,
// built in code as the engine would load them from the scene files. Prefabs are blank placeholders.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The order matters: in Game the i-th answer button gets the component type "q" + (i + 1) +
	/// its name with spaces removed. Cards keep the spaced name as their tag ("sea turtle"), while
	/// buttons become "seaturtle", as in choiceanswer's lists.
	/// </summary>
	public static readonly string[] Animals = { "anteater", "cobra", "deer", "donkey", "elephant", "hippopotamus", "horse", "kangaroo", "monkey", "ostrich", "parrot", "peacock", "porcupine", "rabbit", "rhinoceros", "sea turtle", "swallow", "turkey", "walrus", "whale" };
	/// <summary>
	/// Each name is used to build panelShop field names by reflection ("FlySprite", "LevelFly",
	/// "FlyShop") and a button message ("FlyShopClick"). A name with no such field makes GetField
	/// return null, so SetValue then throws.
	/// </summary>
	static readonly string[] PowerUps = { "Fly", "Rush", "Boost", "Magnet", "DoubleCoin" };

	/// <summary>
	/// The keys are the names that Application.LoadLevel and the load command take.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["menu"] = Menu;
		Engine.scenes["loading"] = Loading;
		Engine.scenes["game"] = Game;
	}

	/// <summary>
	/// The parent is set before SetActive. Engine.Wake does nothing outside a running frame, so
	/// objects built during Load wake in the first Step.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	static UILabel Label(string name, GameObject parent = null, string text = "")
	{
		UILabel label = Obj(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>An NGUI button whose click sends function to target.</summary>
	static GameObject Button(string name, GameObject parent, GameObject target, string function, bool active = true)
	{
		GameObject button = Obj(name, parent, active);
		UIButtonMessage message = button.AddComponent<UIButtonMessage>();
		message.target = target ?? button;
		message.functionName = function;
		return button;
	}

	/// <summary>
	/// make is called with 0 through count - 1, in order.
	/// </summary>
	static GameObject[] Prefabs(int count, Func<int, GameObject> make)
	{
		return Enumerable.Range(0, count).Select(make).ToArray();
	}

	static void Menu()
	{
		GameObject menu = Obj("Menu");
		panel menuPanel = menu.AddComponent<panel>();
		menuPanel.isMenu = true;
		Button("Start", menu, menu, "OnStartClicked");
		Button("HighScore", menu, menu, "OnHighScore");
		// Starts hidden; its close button sends OffHighScore back to the menu.
		menuPanel.HighScore = Obj("HighScorePanel", menu, false);
		Button("CloseHighScore", menuPanel.HighScore, menu, "OffHighScore");
		GameObject shopButton = Obj("ShopButton", menu);

		TotalCoin totalCoin = Obj("TotalCoin").AddComponent<TotalCoin>();
		totalCoin.Coins = totalCoin.gameObject.AddComponent<UILabel>();
		Obj("nosleep").AddComponent<nosleep>();

		GameObject shop = Obj("Shop", null, false);
		panelShop shopPanel = shop.AddComponent<panelShop>();
		bACK back = Obj("bACK").AddComponent<bACK>();
		back.Menu = menu;
		back.Shop = shop;
		// ShopButton carries two UIButtonActivate components, so one click reaches both: the first
		// shows Shop, the second hides Menu.
		UIButtonActivate open = shopButton.AddComponent<UIButtonActivate>();
		open.target = shop;
		UIButtonActivate hide = shopButton.AddComponent<UIButtonActivate>();
		hide.target = menu;
		hide.state = false;

		foreach (string item in PowerUps)
		{
			GameObject sprite = Obj(item + "Sprite", shop);
			// Five hidden level objects for each power-up, named Level0 to Level4 after the item.
			GameObject[] levels = Enumerable.Range(0, 5).Select(i => Obj(item + "Level" + i, shop, false)).ToArray();
			UILabel price = Label(item + "Price", shop);
			Button("Buy" + item, shop, shop, item + "ShopClick");
			// These names must match panelShop's public fields exactly.
			typeof(panelShop).GetField(item + "Sprite").SetValue(shopPanel, sprite);
			typeof(panelShop).GetField("Level" + item).SetValue(shopPanel, levels);
			typeof(panelShop).GetField(item + "Shop").SetValue(shopPanel, price);
		}
		shopPanel.TotalCoinShop = Label("ShopCoins", shop);
		Button("Reset", shop, shop, "OnReset");
		// Hidden until the shop shows it; its OK button sends OnNoMoneyClick to the shop.
		shopPanel.OnNoMoney = Obj("NoMoney", shop, false);
		Label("NoMoneyText", shopPanel.OnNoMoney, "Not enough coins");
		Button("NoMoneyOK", shopPanel.OnNoMoney, shop, "OnNoMoneyClick");
	}

	static void Loading()
	{
		string[] texts = { "Pick up the animal cards: the quiz after the run asks about each of them.", "Each right answer in the quiz pays 100 coins.", "Spend your coins on power-ups in the shop." };
		Tips tips = Obj("Tips").AddComponent<Tips>();
		tips.size = texts.Length;
		// One label per text, all hidden at first, with size kept equal to the number of tips.
		tips.Tip = texts.Select((text, i) => Label("Tip" + i, tips.gameObject, text).gameObject).ToArray();
		foreach (GameObject tip in tips.Tip)
			tip.SetActive(false);
		// LoadingScreen moves on to the game scene.
		Obj("Loader").AddComponent<LoadingScreen>();
	}

	static void Game()
	{
		// The player and both spawners share z = 61; obstacles spawn at x 40 and cards at x 30.
		GameObject player = Obj("Player");
		player.tag = "Player";
		player.transform.position = new Vector3(0, 0, 61);
		player.AddComponent<Collider>();
		player.AddComponent<Move>();
		EndGame endGame = player.AddComponent<EndGame>();

		Distance distance = Obj("Distance").AddComponent<Distance>();
		distance.distance = Label("DistanceLabel");
		Obj("Road").AddComponent<RoadRunner>().Distance = distance.gameObject;
		Obj("Score").AddComponent<Score>().score = Label("ScoreLabel");

		GameObject obstacles = Obj("SpawnObstacle");
		obstacles.transform.position = new Vector3(40, 0, 61);
		// Index ranges pick each prefab: 0–3 and 11–17 are coins, 4–7 and 18–24 obstacles, 8–10
		// power-ups. For example, i = 9 gives "powerup9", Untagged, and i = 20 gives "obstacle20",
		// tagged "Obstacle", the tag EndGame checks.
		obstacles.AddComponent<SpawnObstacle>().Obstacles = Prefabs(25, i =>
		{
			bool obstacle = (i >= 4 && i < 8) || i >= 18;
			GameObject prefab = Engine.Prefab((obstacle ? "obstacle" : i >= 8 && i < 11 ? "powerup" : "coins") + i, obstacle ? "Obstacle" : "Untagged");
			prefab.AddComponent<Collider>();
			return prefab;
		});
		SpawnHouse houses = Obj("SpawnHouse").AddComponent<SpawnHouse>();
		houses.House = Prefabs(9, i => Engine.Prefab("house" + i));
		Obj("Meteor").AddComponent<Meteor>().MeteorRain = Engine.Prefab("MeteorRain");

		GameObject cards = Obj("SpawnAnimalcard");
		cards.transform.position = new Vector3(30, 0, 61);
		cards.transform.rotation = Quaternion.Euler(0, 90, 0);
		// One effect prefab is shared by every card's pickupcard.
		GameObject effect = Engine.Prefab("CardEffect");
		cards.AddComponent<SpawnAnimalcard>().animalcards = Animals.Select(animal =>
		{
			// Each run card is named and tagged with its animal and gets a Collider, so Touch can
			// reach it.
			GameObject card = Engine.Prefab(animal, animal);
			card.AddComponent<Collider>();
			card.AddComponent<animalcard>();
			card.AddComponent<pickupcard>().FXToSpawn = effect;
			return card;
		}).ToArray();

		GameObject music = Obj("Music");
		// Playing here makes show list the music. MusicVoumeController's Awake registers this
		// object as panel.Sound.
		music.AddComponent<AudioSource>().Play();
		music.AddComponent<MusicVoumeController>();

		GameObject ui = Obj("UI");
		panel uiPanel = ui.AddComponent<panel>();
		uiPanel.isPause = true;
		uiPanel.MainChar = player;
		uiPanel.Pause = Obj("PauseButton", ui);
		uiPanel.Resume = Obj("ResumeButton", ui, false);
		// Starts hidden; it sends OnMenuClicked to the UI panel.
		uiPanel.Menu = Button("MainMenuButton", ui, ui, "OnMenuClicked", false);
		uiPanel.pausebackground = Obj("PauseBackground", ui, false);
		GameObject jump = Obj("JumpButton", ui), slide = Obj("SlideButton", ui);
		pause pauseButton = uiPanel.Pause.AddComponent<pause>();
		resumegame resumeButton = uiPanel.Resume.AddComponent<resumegame>();
		// The pause and resume scripts are given the same objects, so each can undo what the other
		// shows or hides.
		pauseButton.pau = resumeButton.pau = uiPanel.Pause;
		pauseButton.resume = resumeButton.res = uiPanel.Resume;
		pauseButton.mainMenu = resumeButton.mainMenu = uiPanel.Menu;
		pauseButton.pausebackground = resumeButton.pausebackground = uiPanel.pausebackground;
		pauseButton.jumpbutton = resumeButton.jumpbutton = jump;
		pauseButton.slidebutton = resumeButton.slidebutton = slide;

		// Hidden until EndGame shows it on meeting an obstacle.
		endGame.EndPanel = Obj("EndPanel", null, false);
		activecard active = endGame.EndPanel.AddComponent<activecard>();
		// These quiz cards are separate prefabs from the run cards but carry the same tags, which
		// activecard matches against Score.ItemsCollected.
		active.DropItems = Animals.Select(animal => Engine.Prefab(animal, animal)).ToArray();
		choiceanswer choices = endGame.EndPanel.AddComponent<choiceanswer>();
		GameObject correct = Obj("CorrectSound", endGame.EndPanel), wrong = Obj("WrongSound", endGame.EndPanel);
		correct.AddComponent<AudioSource>();
		wrong.AddComponent<AudioSource>();
		// Button names drop spaces, so "sea turtle" becomes "seaturtle"; the tag below copies the
		// name.
		choices.choices = Animals.Select(animal => Obj(animal.Replace(" ", ""), endGame.EndPanel)).ToArray();
		for (int i = 0; i < Animals.Length; i++)
		{
			GameObject button = choices.choices[i];
			button.tag = button.name;
			// The type is looked up by name in the game's assembly. For example, i = 0 gives
			// "q1anteater" and i = 15 gives "q16seaturtle".
			Component q = button.AddComponent(typeof(panel).Assembly.GetType("q" + (i + 1) + button.name));
			// Only public GameObject fields declared on that q type are filled. "correct" and
			// "wrong" get the sound objects; every other field gets the button of the same name,
			// and First throws if no button matches.
			foreach (var field in q.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(GameObject)))
				field.SetValue(q, field.Name == "correct" ? correct : field.Name == "wrong" ? wrong : choices.choices.First(c => c.name == field.Name));
		}

		// Hidden until activecard.end shows it.
		active.ScoreCard = Obj("ScoreCard", endGame.EndPanel, false);
		totalscore total = active.ScoreCard.AddComponent<totalscore>();
		total.totalscoreText = Label("TotalScoreLabel", active.ScoreCard);
		total.DisplayHighScore = Obj("NewHighScore", active.ScoreCard, false);
		Button("TryAgain", active.ScoreCard, null, "OnTryClicked").AddComponent<panel3>();
		Button("Menu", active.ScoreCard, null, "OnMenuClicked").AddComponent<panel4>();
		Obj("Back", active.ScoreCard).AddComponent<panel2>();
	}
}

/// <summary>The loading screen's own step, which no script of the game does: the game scene follows after one frame.</summary>
public class LoadingScreen : MonoBehaviour
{
	/// <summary>
	/// Start and Update both run in the frame an object wakes. The first Update sees 0 and does
	/// nothing; the second frame asks for "game", which Engine loads at that frame's end.
	/// </summary>
	int frames;

	void Update()
	{
		if (frames++ > 0)
			Application.LoadLevel("game");
	}
}
