/*
 * On start, shows only the loading image for the level stored under "secilenLevel" in PlayerPrefs
 * and hides the rest.
 */
using UnityEngine;

public class loadingResimYonetim : MonoBehaviour {

    public GameObject[] levelBaslamaResimleri;
	// Use this for initialization
	void Start () {
        for (int i = 0; i < levelBaslamaResimleri.Length; i++)
        {
            // Levels count from 1, so level 3 shows element 2; level 0 or a missing key hides
            // every image.
            if (PlayerPrefs.GetInt("secilenLevel") == i + 1)
            {
                levelBaslamaResimleri[i].SetActive(true);
            }
            else
            {
                levelBaslamaResimleri[i].SetActive(false);
            }
        }

    }

    // Update is called once per frame
    void Update() {
		
	}
}
