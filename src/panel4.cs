/*
 * Resets Time.timeScale to 1 before loading the menu, because it persists across scene loads.
 */
using UnityEngine;

public class panel4 : MonoBehaviour {

	void OnMenuClicked(){
		Time.timeScale = 1;
		Application.LoadLevel ("menu");
	}
}
