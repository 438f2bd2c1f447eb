/*
 * Drives a vehicle picker. The arrow buttons step an index through vehicleSprite and show the
 * matching image. Update hides the previous arrow at index 0 and the next arrow at index 2.
 * Confirming saves the index under carSelected in PlayerPrefs, swaps to the mode-select panel and
 * shows an interstitial ad. Every button plays the click sound through the object named
 * SoundManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectVehicleManager : MonoBehaviour {

	int count = 0;

	public GameObject previousArrow;	
	public GameObject nextArrow;
	public GameObject SelectVehicle;
	public GameObject modeSelect;



	bool boolnextPressed;
	bool boolprevPressed;
	public Image vehicleImage;
	public Sprite[] vehicleSprite;

	// Use this for initialization
	void Start () {
		vehicleImage.sprite = vehicleSprite [0];
	}
	
	// Update is called once per frame
	void Update () {
		// Hiding an arrow at each end keeps nextPressed and prevPressed from moving the index
		// outside 0 to 2. Adding sprites means changing these bounds too.
		if (count == 0) {
			previousArrow.gameObject.SetActive(false);		
			nextArrow.gameObject.SetActive(true);		
		}
		if (count == 1) {
			previousArrow.gameObject.SetActive(true);		
			nextArrow.gameObject.SetActive(true);		
		}
		if (count == 2) {
			previousArrow.gameObject.SetActive(true);		
			nextArrow.gameObject.SetActive(false);		
		}
	}

	public void nextPressed(){

		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();

		count ++;
		vehicleImage.sprite = vehicleSprite [count];
	}

	public void prevPressed(){

		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();

		count --;
		vehicleImage.sprite = vehicleSprite [count];
	}


	public void NextButtonPressed(){

		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();

		// Save writes the key to storage right away rather than waiting for the app to quit.
		PlayerPrefs.SetInt ("carSelected",count);
		PlayerPrefs.Save();
		SelectVehicle.gameObject.SetActive (false);
		modeSelect.gameObject.SetActive (true);
		GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().showInterstitialAd ();
	}

	
	public void VehicleSelectBackButtonPressed(){
		
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		// Loads the scene at build index 0.
		Application.LoadLevel(0);
	}
}
