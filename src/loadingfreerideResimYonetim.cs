/*
 * On start, shows only the loading image for the free-ride level chosen in the shared
 * playerPrefsDegerleri instance and hides the others.
 */
using UnityEngine;

public class loadingfreerideResimYonetim : MonoBehaviour {

    public GameObject[] freeridelevelBaslamaResimleri;
	// Use this for initialization
	void Start () {
        for (int i = 0; i < freeridelevelBaslamaResimleri.Length; i++)
        {
            // Levels count from 1, so level 1 shows element 0, and level 0 leaves every image
            // hidden.
            if (playerPrefsDegerleri.control.freerideSecilenLevel == i + 1)
            {
                freeridelevelBaslamaResimleri[i].SetActive(true);
            }
            else
            {
                freeridelevelBaslamaResimleri[i].SetActive(false);
            }
        }

    }

    // Update is called once per frame
    void Update() {
		
	}
}
