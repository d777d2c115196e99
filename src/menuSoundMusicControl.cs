/*
 * At startup applies saved preferences, where a missing key reads as 0: "sound" 0 gives full
 * listener volume, else mute; "music" 0 enables this object's AudioSource, else disables it.
 */
using UnityEngine;


public class menuSoundMusicControl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("sound") == 0) { AudioListener.volume = 1; }
        else { AudioListener.volume = 0; }
        if (PlayerPrefs.GetInt("music") == 0) { GetComponent<AudioSource>().enabled = true; }
        else { GetComponent<AudioSource>().enabled = false; }
    }
    void Update()
    {

    }
}
