// The example host: plays the Unity engine's part for the game scripts. It builds the four scenes in code,
// as Unity would load them from the scene files, runs the frame loop and takes button presses as lines:
// "wait SECONDS" runs that much game time, "OBJECT METHOD [ARGUMENT]" presses a button.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds every scene's objects in code and fills both public and private fields of the game
/// scripts before their Awake and Start run.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Number of fighter slots: the per-fighter arrays below have this length, and
	/// totalPrizesOfPlyrs lists one price for each.
	/// </summary>
	public const int Fighters = 3;

	/// <summary>
	/// Must run before any scene loads, because SceneManager.LoadPending indexes the registered
	/// builders and an unknown name throws KeyNotFoundException.
	/// </summary>
	public static void Register()
	{
		SceneManager.AddScene("Splash", Splash);
		SceneManager.AddScene("CharacterSelection", CharacterSelection);
		SceneManager.AddScene("Game", Game);
		SceneManager.AddScene("Rumble", Rumble);
	}

	public static void Splash()
	{
		GameObject fas = new GameObject("FAS");
		fas.tag = "FAS";
		FlurryAnalyticsScript flurry = fas.AddComponent<FlurryAnalyticsScript>();
		Set(flurry, "_iosApiKey", "ios-api-key");
		Set(flurry, "_androidApiKey", "android-api-key");
		fas.AddComponent<GVAnalyticsManager>();
		HeyZapScript heyzap = fas.AddComponent<HeyZapScript>();
		Set(heyzap, "HeyZapID", "heyzap-publisher-id");
		Set(heyzap, "UnityAdID", "unity-game-id");
		fas.AddComponent<SplashScript>();
	}

	public static void CharacterSelection()
	{
		GameObject root = new GameObject("UIManager");
		UIManager ui = root.AddComponent<UIManager>();
		ui.UIMenus = new UI_Screen[] { Menu("Settings", root), Menu("Credits", root) };
		ui.totalRewardTxt = Make("StarsText", root).AddComponent<Text>();
		ui.charSel_panel = Make("CharPanel", root);
		// Panels start inactive, so GameObject.Find cannot reach them, and neither can a typed
		// press, until the scripts show them.
		ui.charSel_panel.SetActive(false);
		ui.buyplayerBtns = Many("BuyButton", Fighters, root);
		ui.totalPrizesOfPlyrs = new int[] { 0, 100, 300 };
		ui.noCashPanel = Make("NoCashPanel", root);
		ui.noCashPanel.SetActive(false);
		ui.enablePlayer_1_anim = Many("FighterIntro", Fighters, root);
		ui.enablePlayer_2_anim = Many("OpponentIntro", Fighters, root);
		ui.enable_Env_In_Menu = Make("MenuEnvironment", root);
		ui.player_1_img = Many("FighterImage", Fighters, root);
		ui.player_2_img = Many("OpponentImage", Fighters, root);
		ui.fadeImgObj = Make("Fade", root);
		ui.fadeImg = ui.fadeImgObj.AddComponent<Image>();
		ui.succesFulPurchased = Make("PurchasedPanel", root);
		ui.succesFulPurchased.SetActive(false);
		ui.adsNotLoaded = Make("AdsNotLoadedPanel", root);
		ui.adsNotLoaded.SetActive(false);
		// Of the four new-game buttons, only NewGameButton0 starts active.
		GameObject[] newGameButtons = Many("NewGameButton", 4, root);
		for (int i = 1; i < newGameButtons.Length; i++)
			newGameButtons[i].SetActive(false);
		Set(ui, "NewGameButtons", newGameButtons);
		ui.uperBArEnable = Make("UpperBar", root);
		ui.imgOnstart = Many("CountdownImage", 5, root);
		ui.timerTxtEnable = Make("TimerText", root);
		ui.playerComeTimerTxt = ui.timerTxtEnable.AddComponent<Text>();

		// CharSelection gets a root of its own, so it is not kept along with the UIManager's
		// children when a scene loads.
		CharSelection charSel = new GameObject("CharSelection").AddComponent<CharSelection>();
		charSel.mainMenuPanel = Make("MainMenuPanel", charSel.gameObject);
		charSel.playerPortraits = new Sprite[Fighters];
		ui.totalPlayerToBuy = new GameObject[Fighters];
		for (int i = 0; i < Fighters; i++)
		{
			ui.totalPlayerToBuy[i] = Make("Portrait" + i, root);
			UICharSelectionPortrait portrait = ui.totalPlayerToBuy[i].AddComponent<UICharSelectionPortrait>();
			// Disabled portraits ignore OnClick, and the engine loop gives a disabled behaviour
			// neither Start nor Update.
			portrait.enabled = false;
			// The same 0-based i indexes charSel.playerPortraits, which SelectedPlayerForKnockOut
			// reads through the selected index.
			portrait.playerIndex = i;
			portrait.PlayerPrefab = Make("Fighter" + i, ui.totalPlayerToBuy[i]);
			portrait.PlayerPrefab.SetActive(false);
			charSel.playerPortraits[i] = new Sprite();
		}

		// Under the UIManager, which outlives the scene, so its sounds go on in the fights.
		SoundController sound = Make("SoundController", root).AddComponent<SoundController>();
		sound.menuMusic = Make("MenuMusic", sound.gameObject).AddComponent<AudioSource>();
		sound.buttonClick = Make("ButtonClick", sound.gameObject).AddComponent<AudioSource>();
		sound.bell = Make("Bell", sound.gameObject).AddComponent<AudioSource>();

		Set(new GameObject("UnityAdsManager").AddComponent<UnityAdsManager>(), "UnityAdID", "unity-game-id");
	}

	public static void Game()
	{
		GameObject fight = new GameObject("Fight");
		fight.AddComponent<PlayerComePerLevel_Handler>().playerToCome = Many("Opponent", Fighters, fight);
		PlayerEnableWait_Handler playerEntry = fight.AddComponent<PlayerEnableWait_Handler>();
		playerEntry.total_Player = Many("Player", 1, fight);
		// The single player slot starts inactive, and the fight tests expect it to appear about
		// six seconds into level one only.
		playerEntry.total_Player[0].SetActive(false);
		Pause pause = new GameObject("Pause").AddComponent<Pause>();
		pause.gameCompletePanel = Make("GameCompletePanel", pause.gameObject);
		pause.gameCompletePanel.SetActive(false);

		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		GameObject viewportCamera = new GameObject("ViewportCamera");
		viewportCamera.AddComponent<Camera>();
		UIViewport viewport = viewportCamera.AddComponent<UIViewport>();
		viewport.topLeft = Make("TopLeft", viewportCamera).transform;
		// FightTests expects the viewport rect (0.1, 0.3, 0.5, 0.5) from these markers on the
		// default 1000 by 500 screen: 100/1000, 150/500, (600-100)/1000 and (400-150)/500.
		viewport.topLeft.position = new Vector3(100, 400, 0);
		viewport.bottomRight = Make("BottomRight", viewportCamera).transform;
		viewport.bottomRight.position = new Vector3(600, 150, 0);
	}

	public static void Rumble()
	{
		GameObject rumble = new GameObject("Rumble");
		RumblePlayerEntery_Handler handler = rumble.AddComponent<RumblePlayerEntery_Handler>();
		handler.rumble_Player = Many("RumbleFighter", Fighters, rumble);
		handler.randomWeapons = Many("Weapon", 2, rumble);
	}

	/// <summary>
	/// The child follows its parent: Destroy removes children first, activeInHierarchy turns false
	/// with the parent, and a kept parent keeps it across loads.
	/// </summary>
	static GameObject Make(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// The index is appended to each name, so Many("Opponent", 3, fight) gives Opponent0, Opponent1
	/// and Opponent2, the names typed in commands.
	/// </summary>
	static GameObject[] Many(string name, int count, GameObject parent)
	{
		GameObject[] all = new GameObject[count];
		for (int i = 0; i < count; i++)
			all[i] = Make(name + i, parent);
		return all;
	}

	static UI_Screen Menu(string name, GameObject parent)
	{
		UI_Screen menu = new UI_Screen();
		menu.UI_Name = name;
		menu.UI_Gameobject = Make(name + "Menu", parent);
		return menu;
	}

	// Private [SerializeField] fields, set as Unity's scene loader sets them.
	static void Set(object target, string field, object value)
	{
		// GetField finds only private instance fields declared on the target's own type. A name it
		// misses gives null, and the call then throws NullReferenceException.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}

public static class Host
{
	/// <summary>
	/// LoadLevel only marks Splash as pending, so nothing exists until the first frame, that is,
	/// the first wait command.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("Splash");
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Command(string line)
	{
		string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// "wait 0.1" runs Math.Round(0.1 / 0.0625) = 2 frames. The invariant culture makes a
		// period the decimal point whatever the machine's locale.
		if (words.Length == 2 && words[0] == "wait")
			Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
		else if (words.Length == 2 || words.Length == 3)
			Press(words[0], words[1], words.Length == 3 ? words[2] : null);
		else if (words.Length > 0)
			Console.WriteLine("Type \"wait SECONDS\" or \"OBJECT METHOD [ARGUMENT]\"");
	}

	// As a Unity Button's onClick: the public method on the components of the active object.
	static void Press(string objectName, string method, string argument)
	{
		GameObject target = GameObject.Find(objectName);
		if (target == null)
		{
			Console.WriteLine("No active object named " + objectName);
			return;
		}
		bool pressed = false;
		// Every MonoBehaviour on the object is searched, and every public method matching both
		// name and parameter count is invoked, so one press can run several methods.
		foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
		{
			foreach (MethodInfo m in behaviour.GetType().GetMethods())
			{
				ParameterInfo[] parameters = m.GetParameters();
				if (m.Name != method || parameters.Length != (argument == null ? 0 : 1))
					continue;
				object[] args = null;
				if (argument != null)
					args = new object[] { Convert.ChangeType(argument, parameters[0].ParameterType, CultureInfo.InvariantCulture) };
				m.Invoke(behaviour, args);
				pressed = true;
			}
		}
		if (!pressed)
			Console.WriteLine(objectName + " has no method " + method);
	}
}
