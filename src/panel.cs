using UnityEngine;
public class panel : MonoBehaviour {
	public GameObject Resume;
	public GameObject Menu;
	public GameObject Pause ;
	public GameObject pausebackground ;
	public static GameObject Sound;
	public bool isMenu;
	public bool isPause;
	public GameObject HighScore;
	public GameObject MainChar;
	// Use this for initialization
	void Start () {
	}
	void Update() {
		if (Input.GetKeyUp (KeyCode.Escape) && isMenu) {
			Application.Quit();	
		}
		if (Input.GetKeyUp(KeyCode.Escape) && isPause)
		{
			Resume.SetActive(true);
			Menu.SetActive(true);
			pausebackground.SetActive(true);
			Pause.SetActive(false);
	
			// Key releases are read once a frame, in Update, which also runs while timeScale is 0;
			// Escape during the pause only pauses again.
			OnPauseClicked();
	    }
    }
	
	void OnMenuClicked(){
		// timeScale, the volume and static fields persist across scene loads, so they are reset
		// before loading the menu.
		Time.timeScale = 1;
		AudioListener.volume = MusicVoumeController.volume;
		MainChar.transform.position = new Vector3(0, 0, 61);
		RoadRunner.distanceTraveled = 0;
		RoadRunner.travelSpeed = 20;
		Move.RushSpeed = 1;
		Move.verticalSpeed = 0f;
		Move.RushLimit = false; 
		EndGame.OnEndGame = false;
		Application.LoadLevel ("menu");
	}
	
	void OnPauseClicked()
	{
		Time.timeScale = 0;
		// Sound is static and so is not set from the inspector; it must be assigned before a
		// pause.
		Sound.audio.Stop();
	}
	
	void OnResumeClicked(){
		Time.timeScale = 1;

		pausebackground.SetActive(false);



	}

	void OnStartClicked(){
		Application.LoadLevel ("loading");
	}
	void OnHighScore(){
		HighScore.SetActive (true);
	}
	void OffHighScore(){
		HighScore.SetActive (false);
		
	}

   
}
