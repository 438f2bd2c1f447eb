/*
 * Keeps one popup object alive across scene loads and shows either a plain message with an OK
 * button or a quit confirmation with yes and no buttons. Awake destroys any later copy, so callers
 * that find "PopupManager" by name reach the instance that survived.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUpManager : MonoBehaviour {

	private static PopUpManager instance = null;
	
	// Public Variables
	public Image okButton;
	public GameObject popUpCanvas;
	
	public Text popUpHeadingText;
	public Text popUpMessageText;
	public Image appQuitYesButton;
	public Image appQuitNoButton;

	void Awake ()
	{
		if(instance)
		{
			// A copy that arrives with a reloaded scene is removed at once, which leaves the first
			// instance in charge.
			DestroyImmediate (gameObject);
		}

		else
		{
			DontDestroyOnLoad(gameObject);
			instance = this;
		}
	}

	void Start () {

		DontDestroyOnLoad (gameObject);
		DontDestroyOnLoad (popUpCanvas);
		DontDestroyOnLoad (popUpHeadingText);
		DontDestroyOnLoad (popUpMessageText);
	}

	void OnDestroy (){
		// The static reference is cleared only when the registered instance goes away, so
		// destroying a duplicate leaves it intact.
		if(instance == this)
		{
			instance = null;
		}
	}

	public void DisplayPopUp()
	{
		popUpCanvas.gameObject.SetActive (true);
		okButton.gameObject.SetActive (true);
	}
	
	public void KillPopUp()
	{

		popUpCanvas.gameObject.SetActive (false);


	}



	/// <summary>
	/// Hides the buttons of both popup types, so the next popup starts from a known state.
	/// </summary>
	public void OKPressed()
	{
		
		popUpCanvas.gameObject.SetActive(false);
		okButton.gameObject.SetActive (false);
		appQuitYesButton.gameObject.SetActive (false);
		appQuitNoButton.gameObject.SetActive (false);
		
	}
	
	public void displayApplicationQuitPopup()
	{

		GetComponent<AudioSource> ().Play ();
		appQuitNoButton.gameObject.SetActive(true);
		appQuitYesButton.gameObject.SetActive (true);
		// The OK button is hidden so that only yes and no appear, and the canvas is activated
		// last, after the text is set.
		okButton.gameObject.SetActive (false);
		popUpHeadingText.text = "Alert";
		popUpMessageText.text = "Are you sure you want to quit this game?";
		popUpCanvas.gameObject.SetActive (true);
		
	}
	
	public void quiGame()
	{
		
		Application.Quit ();
		
	}
}
