/*
 * Drives the Player front end through its Type entry point and checks three things: what is
 * printed, what PlayerPrefs.Save wrote to disk, and which objects GameObject.Find can see. The
 * constructor deletes the preferences file, sends Console output to a StringWriter and boots, so
 * each test starts at the main menu with the boot's output already collected. Type clears that
 * buffer first, so each returned string holds only its own lines' output. Tests that need saved
 * values either set them in memory after boot or write the file and boot again.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test types its lines into the scenes as the Player composes them, from empty PlayerPrefs,
// and reads what the engine stand-in prints.
public class FrontEndTests {

	StringWriter printed = new StringWriter ();

	public FrontEndTests () {
		File.Delete ("PlayerPrefs.txt");
		Console.SetOut (printed);
		Player.Start ();
	}

	string Type (params string[] lines) {
		// The builder is cleared rather than the writer replaced, so Console keeps writing to the
		// same object.
		printed.GetStringBuilder ().Clear ();
		foreach (string line in lines) Player.Type (line);
		return printed.ToString ();
	}

	static string Saved () {
		return File.ReadAllText ("PlayerPrefs.txt");
	}

	[Fact]
	public void StartShowsMenuIconMusicAndSavedCash () {
		// Written before the second Start, since Boot drops the cached values and rereads the
		// file, here giving CurrentCash=250.
		File.WriteAllText ("PlayerPrefs.txt", "CurrentCash=250\n");
		printed.GetStringBuilder ().Clear ();
		Player.Start ();
		Assert.True (GameObject.Find ("MainMenu"));
		Assert.Contains ("CPIcon shown", printed.ToString ());
		Assert.Contains ("MusicManager plays Song1", printed.ToString ());
		Assert.Contains ("BucksLabel: 250", printed.ToString ());
	}

	[Fact]
	public void EscapeOnTheMenuAsksToQuitNoHidesThePopupYesQuits () {
		string shown = Type ("Escape");
		Assert.Contains ("PopupManager plays Alert", shown);
		Assert.Contains ("PopupHeading: Alert", shown);
		Assert.Contains ("PopupMessage: Are you sure you want to quit this game?", shown);
		Assert.True (GameObject.Find ("YesButton") && GameObject.Find ("NoButton"));
		// Only the yes and no buttons show for the quit prompt; OKButton stays inactive, so Find
		// returns null.
		Assert.False (GameObject.Find ("OKButton"));
		// OKPressed closes the quit prompt too, hiding the canvas and both buttons without
		// quitting.
		shown = Type ("PopupManager.OKPressed");
		Assert.Contains ("PopupCanvas hidden", shown);
		Assert.Contains ("YesButton hidden", shown);
		Assert.Contains ("NoButton hidden", shown);
		Assert.False (Engine.quit);
		Type ("Escape", "PopupManager.quiGame");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void EscapeOffTheMenuDoesNothing () {
		Type ("MainMenuUI.playPressed");
		// An empty result means the Escape frame printed nothing: no popup, sound or level line.
		Assert.Equal ("", Type ("Escape"));
	}

	[Fact]
	public void PlayShowsTheFirstVehicle () {
		string shown = Type ("MainMenuUI.playPressed");
		Assert.Contains ("SoundManager plays Click", shown);
		Assert.Contains ("MainMenu hidden", shown);
		Assert.Contains ("SelectVehicle shown", shown);
		Assert.Contains ("CPIcon hidden", shown);
		Assert.Contains ("VehicleImage shows Vehicle1", shown);
		Assert.Contains ("PreviousArrow hidden", shown);
		Assert.True (GameObject.Find ("NextArrow"));
	}

	[Fact]
	public void BrowsingStepsThroughTheVehiclesAndHidesTheArrowAtEachEnd () {
		Type ("MainMenuUI.playPressed");
		// From Vehicle1, two nexts reach Vehicle3, the last of three sprites, and the next arrow
		// hides; two prevs return to Vehicle1 and the previous arrow hides.
		string shown = Type ("MainMenuUI.nextPressed", "MainMenuUI.nextPressed");
		Assert.Contains ("VehicleImage shows Vehicle3", shown);
		Assert.Contains ("NextArrow hidden", shown);
		shown = Type ("MainMenuUI.prevPressed", "MainMenuUI.prevPressed");
		Assert.Contains ("VehicleImage shows Vehicle1", shown);
		Assert.Contains ("PreviousArrow hidden", shown);
		Assert.True (GameObject.Find ("NextArrow"));
	}

	[Fact]
	public void ChoosingAVehicleSavesItAndShowsAnInterstitial () {
		string shown = Type ("MainMenuUI.playPressed", "MainMenuUI.nextPressed", "MainMenuUI.NextButtonPressed");
		// After one next the saved carSelected is 1, the index of Vehicle2 in the three-sprite
		// array.
		Assert.Contains ("carSelected=1", Saved ());
		Assert.Contains ("ModeSelect shown", shown);
		Assert.Contains ("interstitial menu-interstitial shown", shown);
	}

	[Theory]
	[InlineData ("MainMenuUI.VehicleBackButtonPressed")]
	[InlineData ("MainMenuUI.VehicleSelectBackButtonPressed")]
	public void BackFromVehicleSelectReloadsTheMenuKeepingOneOfEachManager (string back) {
		string[] kept = { "SoundManager", "MusicManager", "PopupManager" };
		// References are taken before the reload, so Assert.Same can show the same instances
		// survive it; Load destroys every object that is not Kept.
		GameObject[] before = Array.ConvertAll (kept, GameObject.Find);
		Type ("MainMenuUI.playPressed");
		string shown = Type (back);
		Assert.Contains ("level 0 loaded", shown);
		Assert.True (GameObject.Find ("MainMenu"));
		Assert.DoesNotContain ("plays Song", shown);
		for (int i = 0; i < kept.Length; i++) {
			Assert.Same (before[i], GameObject.Find (kept[i]));
			// Hiding each original and then finding nothing proves no second object of that name
			// came with the new level 0.
			before[i].SetActive (false);
			Assert.False (GameObject.Find (kept[i]));
		}
	}

	[Fact]
	public void StoryModeGoesToControlsAndBackGoesToVehicles () {
		Type ("MainMenuUI.playPressed", "MainMenuUI.NextButtonPressed");
		Assert.Contains ("ControlSelect shown", Type ("MainMenuUI.modeSelected 1"));
		Assert.Contains ("modeSelected=1", Saved ());
		Type ("MainMenuUI.ControlSelectBackButtonPressed");
		Assert.Contains ("SelectVehicle shown", Type ("MainMenuUI.ModeBackButtonPressed"));
	}

	[Fact]
	public void FreeRideHidesTheLocksUpToTheFirstLockedMission () {
		// Set in memory after boot, without Save, so only the running game sees it.
		PlayerPrefs.SetInt ("mission3Locked", 1);
		string shown = Type ("MainMenuUI.playPressed", "MainMenuUI.NextButtonPressed", "MainMenuUI.modeSelected 2");
		Assert.Contains ("modeSelected=2", Saved ());
		Assert.Contains ("LevelSelect shown", shown);
		Assert.Contains ("Lock2 hidden", shown);
		// With mission 3 locked, Lock2 hides while Lock3 and Lock4 stay active.
		Assert.True (GameObject.Find ("Lock3") && GameObject.Find ("Lock4"));
	}

	[Fact]
	public void AnUnlockedLevelIsChosenALockedOneAsksToPlayTheOthers () {
		// Written to the file and rebooted, so here the value comes from Boot's reread.
		File.WriteAllText ("PlayerPrefs.txt", "mission4Locked=1\n");
		Player.Start ();
		Type ("MainMenuUI.playPressed", "MainMenuUI.NextButtonPressed", "MainMenuUI.modeSelected 2");
		string shown = Type ("MainMenuUI.LevelSelected 4");
		Assert.Contains ("PopupHeading: Sorry", shown);
		Assert.Contains ("PopupMessage: Please unlock this level first by playing the previous levels", shown);
		Assert.Contains ("ModeSelect shown", Type ("PopupManager.OKPressed", "MainMenuUI.LevelSelectBackButtonPressed"));
		shown = Type ("MainMenuUI.modeSelected 2", "MainMenuUI.LevelSelected 3");
		Assert.Contains ("MissionSelected=3", Saved ());
		Assert.Contains ("ControlSelect shown", shown);
		Assert.Contains ("interstitial menu-interstitial shown", shown);
	}

	[Fact]
	public void ControlsAreSavedAndLeadToTimeOfDay () {
		Type ("MainMenuUI.playPressed", "MainMenuUI.NextButtonPressed", "MainMenuUI.modeSelected 1");
		Assert.Contains ("TimeSelect shown", Type ("MainMenuUI.controlSelected 2"));
		Assert.Contains ("ControlsSelected=2", Saved ());
		Assert.Contains ("ControlSelect shown", Type ("MainMenuUI.TimeOfDayBackButtonPressed"));
	}

	[Fact]
	public void TimeOfDayLoadsTheLevelThroughTheLoadingScene () {
		Type ("MainMenuUI.playPressed", "MainMenuUI.NextButtonPressed", "MainMenuUI.modeSelected 1", "MainMenuUI.controlSelected 1");
		// Zero first, so the last assertion proves the path to level 2 puts timeScale back to 1.
		Time.timeScale = 0;
		string shown = Type ("MainMenuUI.TimeOfDaySelected 2");
		Assert.Contains ("timeOfDay=2", Saved ());
		Assert.Contains ("level 1 loaded", shown);
		// EndsWith shows level 2 is the last line: it loads within the same Step, which keeps
		// running frames while a level is pending.
		Assert.EndsWith ("level 2 loaded" + Environment.NewLine, shown);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void LinksOpenTheirPages () {
		AdsInappManager ads = GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ();
		string shown = Type ("MainMenuUI.moreAppsClicked", "MainMenuUI.rateUsClicked", "MainMenuUI.PrivacyClick");
		Assert.Contains ("open " + ads.moreAppsURL, shown);
		Assert.Contains ("open " + ads.rateUsURL, shown);
		Assert.Contains ("open " + ads.privacyPolicyURL, shown);
	}

	[Fact]
	public void TheRewardedVideoAddsAHundredBucksEachTime () {
		// Each video adds 100 to empty cash: the label reads 100, then 200, and CurrentCash=200 is
		// saved.
		string shown = Type ("Store.userCompletedChartboostVideo");
		Assert.Contains ("PopupHeading: Congratulations", shown);
		Assert.Contains ("PopupMessage: You have earned 100 bucks", shown);
		Assert.Contains ("BucksLabel: 100", shown);
		Assert.Contains ("interstitial menu-interstitial shown", shown);
		Assert.Contains ("BucksLabel: 200", Type ("Store.userCompletedChartboostVideo"));
		Assert.Contains ("CurrentCash=200", Saved ());
	}

	[Fact]
	public void MusicChangesWrapsPausesAndResumes () {
		Assert.Contains ("plays Song3", Type ("MusicManager.changeMusic", "MusicManager.changeMusic"));
		Assert.Contains ("plays Song1", Type ("MusicManager.changeMusic"));
		// The empty line runs one more frame, showing the paused music does not restart on its own
		// through Update.
		string paused = Type ("MusicManager.pauseMusic", "");
		Assert.Contains ("stops Song1", paused);
		Assert.DoesNotContain ("plays", paused);
		Assert.Contains ("plays Song1", Type ("MusicManager.resumeMusic"));
	}

	[Fact]
	public void PopupButtonsShowAndHideIt () {
		string shown = Type ("PopupManager.DisplayPopUp");
		Assert.Contains ("PopupCanvas shown", shown);
		Assert.Contains ("OKButton shown", shown);
		shown = Type ("PopupManager.OKPressed");
		Assert.Contains ("PopupCanvas hidden", shown);
		Assert.Contains ("OKButton hidden", shown);
		Type ("PopupManager.DisplayPopUp");
		// KillPopUp prints exactly one line: only the canvas is hidden, unlike OKPressed, which
		// also hides the OK button.
		Assert.Equal ("PopupCanvas hidden" + Environment.NewLine, Type ("PopupManager.KillPopUp"));
	}
}
