/*
 * Shows the cash stored under CurrentCash. After a rewarded video it shows a congratulations
 * popup, adds 100 bucks through GlobalGameObject, then refreshes the label, which also shows an
 * interstitial ad.
 */
using UnityEngine;
using UnityEngine.UI;

public class Store : MonoBehaviour {

	public Text myBucksIndicator;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 when CurrentCash has never been stored.
		int myBucks = PlayerPrefs.GetInt ("CurrentCash");
		myBucksIndicator.text = "" + myBucks; 
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void userCompletedChartboostVideo(){

		GameObject.Find ("PopupManager").GetComponent<PopUpManager> ().DisplayPopUp ();
		GameObject.Find ("PopupManager").GetComponent<PopUpManager> ().popUpHeadingText.text = "Congratulations";
		GameObject.Find ("PopupManager").GetComponent<PopUpManager> ().popUpMessageText.text = "You have earned 100 bucks";
		// The popup message states 100, so this amount and that text must change together.
		GameObject.Find ("GlobalGameObject").GetComponent<GlobalGameObject> ().addBucks (100);
		updateMyBucks ();
	}

	public void updateMyBucks(){
		int myBucks = PlayerPrefs.GetInt ("CurrentCash");
		myBucksIndicator.text = "" + myBucks; 
		GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().showInterstitialAd ();
	}
}
