/*
 * Loads the menu scene on every OnPress call, whatever isPressed holds.
 */
using UnityEngine;

public class panel2 : MonoBehaviour {
	
	void OnPress(bool isPressed)
	{

		Debug.Log ("Pressing the back button");
		Application.LoadLevel ("menu");
	}
}
