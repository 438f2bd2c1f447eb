// Does the host's part that the engine would: it composes scenes 0 (main menu),
// 1 (loading) and 2 (the gameplay level, not in this project: empty) from the game's classes,
// then turns each typed line into a button click or a key press and runs the frames after it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player {

	/// <summary>
	/// Engine.quit, set by Application.Quit, is checked before each read, so a quit ends the loop
	/// without waiting for another line.
	/// </summary>
	public static void Main () {
		Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Type (line);
		}
	}

	public static void Start () {
		// Boot numbers the actions in order: MainMenuScene is level 0, LoadingScene 1 and the
		// empty action 2, which GetStreamProgressForLevel reports ready since 2 is below the count
		// of 3.
		Engine.Boot (MainMenuScene, LoadingScene, () => { });
	}

	// "Object.method" or "Object.method 3" clicks a button, a key name presses that key, an empty
	// line only runs a frame.
	public static void Type (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// A key name wins over a button; Enum.TryParse also takes numbers, so "27" presses Escape.
		if (words.Length > 0 && Enum.TryParse (words[0], out KeyCode key)) {
			Engine.Press (key);
		} else if (words.Length > 0 && !Click (words)) {
			Console.WriteLine ("no such button: " + line);
		}
		// A frame runs after every line, matched or not: Update sees the pressed key before it is
		// cleared, and a level a click asked for loads before the next line is read.
		Engine.Step ();
	}

	// Calls the method on the component that has it on the active object, as a button's OnClick does.
	static bool Click (string[] words) {
		// For "MainMenuUI.modeSelected" dot is 10, giving object "MainMenuUI" and method
		// "modeSelected"; with no dot, Max turns -1 into 0, so the object name is empty and the
		// whole word is the method.
		int dot = words[0].LastIndexOf ('.');
		// Find returns only objects active in the hierarchy, so a button on a hidden panel reports
		// no such button.
		GameObject target = GameObject.Find (words[0].Remove (Math.Max (dot, 0)));
		// A word that parses becomes a boxed int and any other stays a string, so "LevelSelected
		// 4" passes the int 4.
		object[] args = words.Skip (1).Select (word => (object)(int.TryParse (word, out int number) ? number : word)).ToArray ();
		foreach (MonoBehaviour component in target ? target.GetComponents<MonoBehaviour> () : new MonoBehaviour[0]) {
			var method = component.GetType ().GetMethod (words[0].Substring (dot + 1));
			// Parameter types must equal argument types in order, so "3" matches only an int
			// parameter; on a mismatch the next component is tried.
			if (method != null && method.GetParameters ().Select (parameter => parameter.ParameterType).SequenceEqual (args.Select (arg => arg.GetType ()))) {
				method.Invoke (component, args);
				return true;
			}
		}
		return false;
	}

	static void MainMenuScene () {
		GameObject ui = new GameObject ("MainMenuUI");
		MainMenuUIManager menu = ui.AddComponent<MainMenuUIManager> ();
		SelectVehicleManager vehicles = ui.AddComponent<SelectVehicleManager> ();
		vehicles.enabled = false;
		menu.mainMenu = new GameObject ("MainMenu", ui);
		menu.SelectVehicle = vehicles.SelectVehicle = new GameObject ("SelectVehicle", ui, false);
		menu.modeSelect = vehicles.modeSelect = new GameObject ("ModeSelect", ui, false);
		menu.LevelSelect = new GameObject ("LevelSelect", ui, false);
		menu.controlSelect = new GameObject ("ControlSelect", ui, false);
		menu.timeSelect = new GameObject ("TimeSelect", ui, false);
		// The locks sit under LevelSelect, so Find sees them only while that panel is shown too.
		menu.locks = Enumerable.Range (1, 10).Select (mission => new GameObject ("Lock" + mission, menu.LevelSelect)).ToArray ();
		vehicles.previousArrow = new GameObject ("PreviousArrow", menu.SelectVehicle);
		vehicles.nextArrow = new GameObject ("NextArrow", menu.SelectVehicle);
		vehicles.vehicleImage = new GameObject ("VehicleImage", menu.SelectVehicle).AddComponent<Image> ();
		vehicles.vehicleSprite = new[] { new Sprite { name = "Vehicle1" }, new Sprite { name = "Vehicle2" }, new Sprite { name = "Vehicle3" } };

		GameObject sound = new GameObject ("SoundManager");
		sound.AddComponent<SoundManager> ().soundToPlay = new AudioClip { name = "Click" };
		sound.AddComponent<AudioSource> ();

		GameObject music = new GameObject ("MusicManager");
		music.AddComponent<MusicManager> ().songs = new[] { new AudioClip { name = "Song1" }, new AudioClip { name = "Song2" }, new AudioClip { name = "Song3" } };
		music.AddComponent<AudioSource> ();

		GameObject popups = new GameObject ("PopupManager");
		PopUpManager popup = popups.AddComponent<PopUpManager> ();
		popups.AddComponent<AudioSource> ().clip = new AudioClip { name = "Alert" };
		// The canvas and its three buttons start hidden; the heading and message count as active
		// only while the canvas is.
		popup.popUpCanvas = new GameObject ("PopupCanvas", popups, false);
		popup.popUpHeadingText = new GameObject ("PopupHeading", popup.popUpCanvas).AddComponent<Text> ();
		popup.popUpMessageText = new GameObject ("PopupMessage", popup.popUpCanvas).AddComponent<Text> ();
		popup.okButton = new GameObject ("OKButton", popup.popUpCanvas, false).AddComponent<Image> ();
		popup.appQuitYesButton = new GameObject ("YesButton", popup.popUpCanvas, false).AddComponent<Image> ();
		popup.appQuitNoButton = new GameObject ("NoButton", popup.popUpCanvas, false).AddComponent<Image> ();

		AdsInappManager ads = new GameObject ("AdsInAppManager").AddComponent<AdsInappManager> ();
		// These fields are set during the scene build, before Awake runs and before the first
		// frame calls Start, where the ad unit id is read.
		ads.interstitialAdUnitId = "menu-interstitial";
		ads.moreAppsURL = "https://example.com/more-apps";
		ads.rateUsURL = "https://example.com/rate-us";
		ads.privacyPolicyURL = "https://example.com/privacy-policy";

		GameObject crossPromotion = new GameObject ("CrossPromotion");
		crossPromotion.AddComponent<CrossPromotion> ().cpIcon = new GameObject ("CPIcon", crossPromotion, false);
		new GameObject ("GlobalGameObject").AddComponent<GlobalGameObject> ();
		GameObject store = new GameObject ("Store");
		store.AddComponent<Store> ().myBucksIndicator = new GameObject ("BucksLabel", store).AddComponent<Text> ();
	}

	static void LoadingScene () {
		new GameObject ("Loading").AddComponent<Loading> ();
	}
}
