/*
 * On start, shows only the rider model at the saved selection. Each frame after that, it shows
 * only the model at the browsed index, so arrow presses in the garage swap the visible model.
 */
using UnityEngine;

public class garageMenuInitial : MonoBehaviour {

    public GameObject[] adamlar;

	// Use this for initialization
	void Start () {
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
        // An index outside adamlar hides every model.
        for (int i = 0; i < adamlar.Length; i++)
        {
            if (playerPrefsDegerleri.control.adamIndexMenu == i)
            {
                adamlar[i].SetActive(true);
            }
            else
            {
                adamlar[i].SetActive(false);
            }
        }
    }
}
