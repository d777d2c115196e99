/*
 * Shows only the main-menu rider model that matches the saved rider selection. After start, it
 * redoes this only on frames where the selection differs from the cached value in adam.
 */
using UnityEngine;

public class mainMenuAdamlar : MonoBehaviour
{
    public GameObject[] adamlar;
    /// <summary>
    /// Caches the last selection drawn, so frames with no change make no SetActive calls.
    /// </summary>
    int adam;

    // Use this for initialization
    void Start () {
        adam = playerPrefsDegerleri.control.secilenAdam;

        for (int i = 0; i < adamlar.Length; i++)
        {
            if (playerPrefsDegerleri.control.secilenAdam == i)
            {
                adamlar[i].SetActive(true);
            }
            else
            {
                adamlar[i].SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update () {

        // Example: a change from 1 to 2 hides model 1, shows model 2 and caches 2, so later frames
        // skip the loop.
        if(adam != playerPrefsDegerleri.control.secilenAdam)
        {
            for (int i = 0; i < adamlar.Length; i++)
            {
                if (playerPrefsDegerleri.control.secilenAdam == i)
                {
                    adamlar[i].SetActive(true);
                }
                else
                {
                    adamlar[i].SetActive(false);
                }

                adam = playerPrefsDegerleri.control.secilenAdam;
            }
        }
    }
}
