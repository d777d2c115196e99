/*
 * On start, shows only the motor model matching the saved selection. Each frame after that, it
 * shows only the one matching the browsed motor index, so the preview follows the arrow buttons.
 */
using UnityEngine;

public class garageMenuMotorInitial : MonoBehaviour {
    public GameObject[] motorlar;

	// Use this for initialization
	void Start () {
        for (int i = 0; i < motorlar.Length; i++)
        {
            if (playerPrefsDegerleri.control.secilenMotor == i)
            {
                motorlar[i].SetActive(true);
            }
            else
            {
                motorlar[i].SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update () {
        // An index outside motorlar hides every model.
        for (int i = 0; i < motorlar.Length; i++)
        {
            if (playerPrefsDegerleri.control.motorIndexMenu == i)
            {
                motorlar[i].SetActive(true);
            }
            else
            {
                motorlar[i].SetActive(false);
            }
        }
    }
}
