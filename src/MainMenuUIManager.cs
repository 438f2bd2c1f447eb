/*
 * Drives the main menu as a chain of panels, where each button handler plays the shared click
 * sound, hides the current panel and shows the next. The player's choices are written to
 * PlayerPrefs under the keys "MissionSelected", "modeSelected", "ControlsSelected" and
 * "timeOfDay", and are saved at each step. Selecting a time of day loads scene 1, which carries
 * those choices forward. Helper objects such as SoundManager, PopupManager, AdsInAppManager and
 * CrossPromotion are looked up by name on every call, so they must exist in the scene with exactly
 * those names.
 */
using UnityEngine;

public class MainMenuUIManager : MonoBehaviour {

	public GameObject mainMenu;
	public GameObject SelectVehicle;
	public GameObject LevelSelect;
	public GameObject modeSelect;
	public GameObject controlSelect;
	public GameObject timeSelect;
	public GameObject[] locks;





	// Use this for initialization
	void Start () {
		mainMenu.gameObject.SetActive (true);
		GameObject.Find ("CrossPromotion").GetComponent<CrossPromotion> ().showCPIcon ();

	}
	
	void Update () {

		// Escape opens the quit popup only while the main menu panel is active in the hierarchy,
		// because this unbraced if wraps the key check below it.
		if (mainMenu.gameObject.activeInHierarchy)
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			GameObject.Find("PopupManager").GetComponent<PopUpManager>().displayApplicationQuitPopup();
			
		}
		
	}

	//--------	Main Menu Buttons ----------------

	public void playPressed()
	{

		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		mainMenu.gameObject.SetActive (false);
		SelectVehicle.gameObject.SetActive (true);
		// The SelectVehicleManager on this same object is switched on only when the vehicle panel
		// opens.
		gameObject.GetComponent<SelectVehicleManager> ().enabled = true;
		GameObject.Find ("CrossPromotion").GetComponent<CrossPromotion> ().hideCPIcon ();
	
	}

	public void moreAppsClicked()
	{
		
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().showMoreApps ();
		
	}
	
	public void rateUsClicked()
	{
		
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().showRateUs ();
	
	}
	
	public void AppOfTheDayPressed()
	{
	}

	//------ Vehicle Select Screen -----------------

	public void VehicleBackButtonPressed()
	{

		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		// Going back from vehicle select reloads scene 0 instead of toggling panels, so Start runs
		// again and shows the main menu.
		Application.LoadLevel (0);
	
	}

	//---------- Level Select Screen ---------------------

	public void LevelSelectBackButtonPressed ()
	{

		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		LevelSelect.gameObject.SetActive (false);
		modeSelect.gameObject.SetActive (true);
	}

	/// <summary>
	/// num is a 1-based mission number, matching keys such as "mission1Locked" that
	/// CheckLevelStatus also reads.
	/// </summary>
	public void LevelSelected( int num)
	{
		
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		
		
		// Mission is unlocked
		if (PlayerPrefs.GetInt ("mission" + num + "Locked") == 0) {
			
			PlayerPrefs.SetInt ("MissionSelected", num);
			PlayerPrefs.Save ();
			LevelSelect.gameObject.SetActive (false);
			controlSelect.gameObject.SetActive (true);
			GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showInterstitialAd();
			
		}
		
		// Mission is locked
		else if (PlayerPrefs.GetInt ("mission" + num + "Locked") == 1) {
			
			// The popup is shown first, and its heading and message are overwritten afterwards on
			// the same PopUpManager.
			GameObject.Find ("PopupManager").GetComponent<PopUpManager> ().DisplayPopUp ();
			GameObject.Find ("PopupManager").GetComponent<PopUpManager> ().popUpHeadingText.text = "Sorry";
			GameObject.Find ("PopupManager").GetComponent<PopUpManager> ().popUpMessageText.text = "Please unlock this level first by playing the previous levels";
			
		}

	
	}
	
	/// <summary>
	/// locks[i] belongs to mission i+1, so the array needs at least 10 entries. Locks are hidden
	/// only up to the first locked mission. For example, if missions 1–3 are unlocked and mission 4
	/// is locked, locks 0–2 are hidden and the loop stops. Lock 4 then stays visible even if
	/// mission 5 is unlocked, and no lock is ever shown again here.
	/// </summary>
	public void CheckLevelStatus()
	{
		
		for (int i = 0; i < 10; i++) {
			
			if (PlayerPrefs.GetInt ("mission" + (i+1) + "Locked") == 0) {
				locks[i].gameObject.SetActive(false);
			}
			
			else{
				break;
			}
		}
		
	}


	//--------- Mode Select Screen ------------------

	public void modeSelected(int mode)
	{

		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();

		//story mode
		// directly goes to control select
		if (mode == 1) {
			PlayerPrefs.SetInt ("modeSelected", 1);
			PlayerPrefs.Save ();

			modeSelect.gameObject.SetActive (false);
			controlSelect.gameObject.SetActive (true);
				}

		//freeride
		// goes to level select
		else {
			PlayerPrefs.SetInt ("modeSelected", 2);
			PlayerPrefs.Save ();
			modeSelect.gameObject.SetActive (false);
			LevelSelect.gameObject.SetActive (true);
			// Lock icons are refreshed each time freeride opens the level panel.
			CheckLevelStatus ();
				}
	
	}

	public void ModeBackButtonPressed()
	{
		modeSelect.gameObject.SetActive (false);
		SelectVehicle.gameObject.SetActive (true);
	}


	//---------- Control Select Screen ---------------------

	public void controlSelected( int num)
	{
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		PlayerPrefs.SetInt ("ControlsSelected", num);
		PlayerPrefs.Save ();

		controlSelect.gameObject.SetActive (false);
		timeSelect.gameObject.SetActive (true);
	}

	public void ControlSelectBackButtonPressed()
	{

		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		controlSelect.gameObject.SetActive (false);
		modeSelect.gameObject.SetActive (true);
	}

	//---------- Time Of day select screen -----

	public void TimeOfDaySelected(int num)
	{
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		PlayerPrefs.SetInt ("timeOfDay", num);
		PlayerPrefs.Save ();
		// Scene 1 receives the selections only through the PlayerPrefs keys saved above.
		Application.LoadLevel (1);

	}

	public void TimeOfDayBackButtonPressed()
	{

		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		timeSelect.gameObject.SetActive (false);
		controlSelect.gameObject.SetActive (true);
	}



	//------------ Privacy --------------

	public void PrivacyClick(){
	
		GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().ShowPrivacyPolicy ();
		
	}



}
