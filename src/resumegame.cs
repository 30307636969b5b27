/*
 * Resume button handler that undoes pause: it restores the normal timescale, hides the pause
 * overlay and menu, shows the pause, jump and slide buttons again, and restores the audio volume.
 */
using UnityEngine;

public class resumegame : MonoBehaviour {

	public GameObject pau;
	public GameObject res;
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
		Time.timeScale = 1.0f;
		
		
		pausebackground.SetActive(false);
		res.SetActive(false);
		mainMenu.SetActive(false);
		pau.SetActive(true);
		jumpbutton.SetActive(true);
		slidebutton.SetActive(true);
		
		// GetFloat returns 0 when MusicVolume has never been saved, so the volume then becomes 1.
		MusicVoumeController.volume = 1f+PlayerPrefs.GetFloat("MusicVolume");
		AudioListener.volume= MusicVoumeController.volume ;
	}
}
