/*
 * Loads the loading scene whenever OnTryClicked is invoked on this object.
 */
using UnityEngine;

public class panel3 : MonoBehaviour {

	void OnTryClicked(){
			
		Application.LoadLevel ("loading");
		}
	}
