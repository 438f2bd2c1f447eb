/*
 * Adds the given amount to the saved CurrentCash integer and writes it out at once.
 */
using UnityEngine;

public class GlobalGameObject : MonoBehaviour {

	public void addBucks(int bucks){
		PlayerPrefs.SetInt ("CurrentCash", PlayerPrefs.GetInt ("CurrentCash") + bucks);
		PlayerPrefs.Save ();
	}
}
