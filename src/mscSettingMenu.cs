/*
 * Drives the music on/off toggle on the settings screen. Each button shows its own label in white
 * and greys the other, and stores the choice under "music" (0 on, 1 off), the key
 * menuSoundMusicControl reads at startup. Each also enables or disables the main camera's
 * AudioSource and plays the pressed button's own AudioSource. Start rebuilds the same labels and
 * camera state from the stored value.
 */
using UnityEngine;
using UnityEngine.UI;

public class mscSettingMenu : MonoBehaviour
{
    public GameObject musicOn;
    public GameObject musicOff;
    public void musicOnBtn()
    {
        musicOn.GetComponentInChildren<Text>().color = Color.white;
        musicOff.GetComponentInChildren<Text>().color = Color.gray;
        PlayerPrefs.SetInt("music", 0);
        Camera.main.GetComponent<AudioSource>().enabled = true;
        musicOn.GetComponent<AudioSource>().Play();
    }
    public void musicOffBtn() 
    {
        musicOn.GetComponentInChildren<Text>().color = Color.gray;
        musicOff.GetComponentInChildren<Text>().color = Color.white;
        PlayerPrefs.SetInt("music",1);
        Camera.main.GetComponent<AudioSource>().enabled = false;
        musicOff.GetComponent<AudioSource>().Play();
    }
    void Start()
    {

        // A missing key reads as 0, so music shows as on by default. Any stored value other than 0
        // or 1 leaves the labels and the camera untouched.
        switch (PlayerPrefs.GetInt("music"))
        {
            case 0:
                {
                    musicOn.GetComponentInChildren<Text>().color = Color.white;
                    musicOff.GetComponentInChildren<Text>().color = Color.gray;
                    Camera.main.GetComponent<AudioSource>().enabled = true;
                    break;
                }
            case 1:
                {
                    musicOn.GetComponentInChildren<Text>().color = Color.gray;
                    musicOff.GetComponentInChildren<Text>().color = Color.white;
                    Camera.main.GetComponent<AudioSource>().enabled = false;
                    break;
                }
            default:
                break;
        }

    }

    void Update()
    {

    }
}
