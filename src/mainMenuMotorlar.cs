/*
 * Shows only the main-menu motor model that matches the saved motor selection. After start, it
 * repeats this only on frames where the selection differs from the cached value in motor.
 */
using UnityEngine;

public class mainMenuMotorlar : MonoBehaviour {
    public GameObject[] motorlar;
    /// <summary>
    /// Caches the last selection drawn, so frames with no change make no SetActive calls.
    /// </summary>
    int motor;
    // Use this for initialization
    void Start () {
        motor = playerPrefsDegerleri.control.secilenMotor;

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

        // Example: a change from 0 to 3 hides model 0, shows model 3 and caches 3, so later frames
        // skip the loop.
        if (motor != playerPrefsDegerleri.control.secilenMotor)
        {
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

                motor = playerPrefsDegerleri.control.secilenMotor;
            }
        }
    }
}
