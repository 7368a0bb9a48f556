/*
 * Button handlers that switch scenes by name, quit, and show or hide the game-over panel while
 * pausing or resuming time.
 */
using UnityEngine;

public class UIButtonControllerScript : MonoBehaviour {

	public GameObject AudioObject;
	public GameObject GameOverPanel;
	//add audio
	public AudioClip sndMenuSelect;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void GoTomainScene(){
		// Unlike GotoGameStartMenu, this handler destroys AudioObject before loading the next
		// scene.
		Destroy(AudioObject);
		Application.LoadLevel("main");
	}

	public void GotoGameStartMenu(){
		Application.LoadLevel("StartMenu");
	}

	public void GotoHowToPlayMenu(){
		Destroy(AudioObject);
		Application.LoadLevel("HowToPlay");
	}

	public void GotoLeaderBoard(){
		Destroy(AudioObject);
		Application.LoadLevel("LeaderBoard");
	}

	public void QuitGame(){
		Application.Quit();

	}

	public void HideOverPanel(){
		GameOverPanel.SetActive(false);
		Time.timeScale = 1;
	}

	public void ShowOverPanel(){
		GameOverPanel.SetActive(true);
		// A time scale of 0 pauses time-scaled movement, and TouchDestroyObject skips touches;
		// HideOverPanel restores 1.
		Time.timeScale = 0;
	}

	public void PlaySoundMenuSelect(){
		AudioControllerScript.instance.PlaySingle (sndMenuSelect);
	}

}
