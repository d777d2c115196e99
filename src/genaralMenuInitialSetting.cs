/*
 * Applies saved audio settings on scene start. A "sound" value of 0 sets full global volume and
 * anything else mutes. A "music" value of 0 enables this object's AudioSource. Missing keys read
 * as 0, so both start on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class genaralMenuInitialSetting : MonoBehaviour {
    // Use this for initialization
    void Start ()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            AudioListener.volume = 1;
        }
        else
        {
            AudioListener.volume = 0;
        }

        if(PlayerPrefs.GetInt("music") == 0)
        {
            GetComponent<AudioSource>().enabled = true;
        }
        else
        {
            GetComponent<AudioSource>().enabled = false;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
