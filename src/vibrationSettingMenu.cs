/*
 * Colours the vibration on or off label at Start to match the saved "vib" PlayerPrefs value, where
 * 0 means on and 1 means off.
 */
using UnityEngine;
using UnityEngine.UI;

public class vibrationSettingMenu : MonoBehaviour {
    // Use this for initialization
    void Start () {
        // An unset key reads as 0 and shows on. This class only reads the key and never writes it.
        switch (PlayerPrefs.GetInt("vib"))
        {
            case 0:
                vibrationOn.GetComponentInChildren<Text>().color = Color.white;
                vibrationOff.GetComponentInChildren<Text>().color = Color.gray;
                
                break;
            case 1:
                vibrationOn.GetComponentInChildren<Text>().color = Color.gray;
                vibrationOff.GetComponentInChildren<Text>().color = Color.white;
                break;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    public GameObject vibrationOn;
    public GameObject vibrationOff;

   
}
