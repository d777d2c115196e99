/*
 * Lets the player pick a control scheme, saved as an int under "kontrol" (0 button, 1 tilt, 2
 * joystick, 3 bluetooth), and a sensitivity from a slider, saved as a float under "sens". Each
 * scheme handler whitens the chosen label, grays the rest and plays that button's sound. Start
 * restores both the slider and the highlight from the saved values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class controlSettingMenu : MonoBehaviour {
    public GameObject button;
    public GameObject tilt;
    public GameObject joystick;

    public Slider Sensitivity;

    public void buttonBtn()
    {
        button.GetComponentInChildren<Text>().color = Color.white;
        tilt.GetComponentInChildren<Text>().color = Color.gray;
        joystick.GetComponentInChildren<Text>().color = Color.gray;
        button.GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt("kontrol", 0);
    }

    public void tiltBtn()
    {
        button.GetComponentInChildren<Text>().color = Color.gray;
        tilt.GetComponentInChildren<Text>().color = Color.white;
        joystick.GetComponentInChildren<Text>().color = Color.gray;
        tilt.GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt("kontrol", 1);
    }

    public void joystickBtn()
    {
        button.GetComponentInChildren<Text>().color = Color.gray;
        tilt.GetComponentInChildren<Text>().color = Color.gray;
        joystick.GetComponentInChildren<Text>().color = Color.white;
        joystick.GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt("kontrol", 2);
    }

    public void bluetoothBtn()
    {
        button.GetComponentInChildren<Text>().color = Color.gray;
        tilt.GetComponentInChildren<Text>().color = Color.gray;
        joystick.GetComponentInChildren<Text>().color = Color.gray;
        // Bluetooth grays all three labels and plays no sound; Start has no case 3, so after a
        // restart the labels keep their inspector colors.
        PlayerPrefs.SetInt("kontrol", 3);
    }

    public void sensitivity()
    {
        // Overwrites any level written by controlSensivityMenu, which shares this key.
        PlayerPrefs.SetFloat("sens", Sensitivity.value);
    }

    void Start()
    {
        // A missing key gives 0, and the slider clamps the restored value to its own range.
        Sensitivity.value = PlayerPrefs.GetFloat("sens");
        switch (PlayerPrefs.GetInt("kontrol"))
        {
            case 0:
                button.GetComponentInChildren<Text>().color = Color.white;
                tilt.GetComponentInChildren<Text>().color = Color.gray;
                joystick.GetComponentInChildren<Text>().color = Color.gray;
                break;

            case 1:
                button.GetComponentInChildren<Text>().color = Color.gray;
                tilt.GetComponentInChildren<Text>().color = Color.white;
                joystick.GetComponentInChildren<Text>().color = Color.gray;
                break;


            case 2:
                button.GetComponentInChildren<Text>().color = Color.gray;
                tilt.GetComponentInChildren<Text>().color = Color.gray;
                joystick.GetComponentInChildren<Text>().color = Color.white;
                break;
       
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
