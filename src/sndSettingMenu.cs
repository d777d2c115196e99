/*
 * Shows and saves a sound on/off choice. PlayerPrefs key "sound" holds 0 for on and 1 for off;
 * Start restores the label colours and AudioListener volume from it, and each button handler sets
 * both and saves the key.
 */
using UnityEngine;
using UnityEngine.UI;

public class sndSettingMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // An unset key reads as 0, so a first run shows sound on at full volume. Any value other
        // than 0 or 1 changes nothing.
        switch (PlayerPrefs.GetInt("sound"))
        {
            case 0:
                soundOn.GetComponentInChildren<Text>().color = Color.white;
                soundOff.GetComponentInChildren<Text>().color = Color.gray;
                AudioListener.volume = 1;
                break;
                case 1:
                soundOn.GetComponentInChildren<Text>().color = Color.gray;
                soundOff.GetComponentInChildren<Text>().color = Color.white;
                AudioListener.volume = 0;
                break;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public GameObject soundOn;
    public GameObject soundOff;

    public void soundOnBtnn()
    {
        soundOn.GetComponentInChildren<Text>().color = Color.white;
        soundOff.GetComponentInChildren<Text>().color = Color.gray;
        PlayerPrefs.SetInt("sound", 0);
        AudioListener.volume = 1;
    }
    public void soundOffBttn()
    {
        soundOff.GetComponentInChildren<Text>().color = Color.white;
        soundOn.GetComponentInChildren<Text>().color = Color.gray;

        PlayerPrefs.SetInt("sound", 1);
        AudioListener.volume = 0;
    }
}
