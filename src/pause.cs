/*
 * Pause button handler. A click freezes game time, shows the pause overlay with its resume and
 * menu buttons, hides the jump and slide controls, and mutes all audio.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	
	public GameObject pau;
	public GameObject resume;
	public GameObject mainMenu;
	public GameObject pausebackground;
	public GameObject jumpbutton;
	public GameObject slidebutton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		// A timescale of zero stops time-scaled movement and physics until resumegame sets it back
		// to 1.
		Time.timeScale = 0.0f;
		
		pausebackground.SetActive(true);
		resume.SetActive(true);
		mainMenu.SetActive(true);
		pau.SetActive(false);		
		jumpbutton.SetActive(false);
		slidebutton.SetActive(false);
		
		AudioListener.volume = 0f;
	}
}
