using UnityEngine;

/// <summary>
/// Keeps the device screen on for as long as this scene runs.
/// </summary>
public class nosleep : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
