using UnityEngine;

public class Loading : MonoBehaviour {

	void Update () {

		// load as soon as it is loaded 100%

		if (Application.GetStreamProgressForLevel (2) == 1f) {
			
			// Resets time scale so the game scene does not start paused or slowed.
			Time.timeScale = 1;
			
			//show the game
			Application.LoadLevel(2);
		}
	}
}
