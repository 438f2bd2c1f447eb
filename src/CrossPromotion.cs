/*
 * Shows or hides the assigned icon object through two public methods.
 */
using UnityEngine;

public class CrossPromotion : MonoBehaviour {

	public GameObject cpIcon;

	public void showCPIcon(){
		cpIcon.gameObject.SetActive (true);
	}

	public void hideCPIcon(){
		cpIcon.gameObject.SetActive (false);
	}
}
