/*
 * Pause and level-end menu handlers for free ride. Pausing freezes time and mutes audio. Resuming,
 * restarting or leaving restores timeScale to 1, and restores volume to 1 only if the "sound" pref
 * read at Start was 0. Replay only sets a flag in PlayerPrefs and in playerPrefsDegerleri.control
 * and loads nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pause_freeride : MonoBehaviour {

	public GameObject pausePnl;
	int gameRestartSayac;
	public int replayRestartCount;
	int soundselection;


	// Use this for initialization
	void Start () {
		soundselection = PlayerPrefs.GetInt ("sound");
		gameRestartSayac = 0;
		replayRestartCount = 0;


	}
	
	// Update is called once per frame
	void Update () {

	
	}



	public void Pausebutton(){
		pausePnl.SetActive (true);
		Time.timeScale = 0f;
		AudioListener.volume = 0.0f;
	}
	public void ResumeGame(){
		Time.timeScale = 1f;
		pausePnl.SetActive (false);
		if (soundselection == 0) {
			AudioListener.volume = 1f;
		}



	}
	public void restartGame(){
		if (soundselection == 0) {
			AudioListener.volume = 1f;
		}
		// The scene name adds the stored level number, so freeridelvl 3 loads "lvl_freeride3".
		SceneManager.LoadScene ("lvl_freeride" + PlayerPrefs.GetInt ("freeridelvl"));
		Time.timeScale = 1f;
		pausePnl.SetActive (false);


	}

	public void toMainMenu(){
		if (soundselection == 0) {
			AudioListener.volume = 1f;
		}
		Time.timeScale = 1f;
		SceneManager.LoadScene ("leveller_son/menu1");




	}
	public void levelSonuReplayLevel(){
		PlayerPrefs.SetInt ("freerideRaceControl", 1);
		playerPrefsDegerleri.control.freerideRaceControl = 1;
		gameRestartSayac++;
	}

	public void levelToSingleRaceMenu(){
		if (soundselection == 0) {
			AudioListener.volume = 1f;
		}
		playerPrefsDegerleri.control.levelfinishToSingleRaceMenu = true;
		SceneManager.LoadScene ("leveller_son/menu1");
		Time.timeScale = 1f;







	}



}
