/*
 * Draws the star rating of 20 levels from the shared levelStars array, using five slots per level.
 * Each earned star shows a filled star and the rest show empty ones. This runs in Start and once
 * more on the first Update, so changes made between the two calls are also shown.
 */
using UnityEngine;

public class levelyildizyntm : MonoBehaviour {

    public GameObject[] yildiz;
    public GameObject[] bosyildiz;

    private bool singleMenuEnable;


    private int[] levelStarBilgisi;

    int tempLevel, levelyildizgosterimsayac;

    // Use this for initialization
    void Start () {
        levelStarBilgisi = new int[20];
        levelyildizgosterimsayac = 0;
        // Requires a singleMenu_yonetim component on the same object; the value is read only once,
        // here.
        singleMenuEnable = GetComponent<singleMenu_yonetim>().isSingleRaceMenuEnable;

        for(int i = 0; i < levelStarBilgisi.Length; i++)
        {
            levelStarBilgisi[i] = playerPrefsDegerleri.control.levelStars[i];
            
        }

        // Level l uses slots l*5 to l*5+4, so yildiz and bosyildiz each need at least 100 entries
        // and levelStars at least 20. For example, 3 stars on level 2 turn on yildiz[10] to [12]
        // and bosyildiz[13] and [14].
        for(int i = 0; i < levelStarBilgisi.Length *5; i++)
        {
            tempLevel = i / 5;
            yildiz[i].SetActive(false);
            bosyildiz[i].SetActive(true);

            for(int j = 0; j < 5; j++)
            {
                // A value of 0 or less shows five empty stars, and 5 or more shows five full ones.
                if (j < levelStarBilgisi[tempLevel])
                {
                    yildiz[(tempLevel * 5) + j].SetActive(true);
                    bosyildiz[(tempLevel * 5) + j].SetActive(false);
                }
                else if (j >= levelStarBilgisi[tempLevel])
                {
                    yildiz[(tempLevel * 5) + j].SetActive(false);
                    bosyildiz[(tempLevel * 5) + j].SetActive(true);
                }

            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        // The counter limits this refresh to a single pass.
        if (levelyildizgosterimsayac < 1)
        {
            levelyildizgosterimsayac++;

            for (int i = 0; i < levelStarBilgisi.Length; i++)
            {
                levelStarBilgisi[i] = playerPrefsDegerleri.control.levelStars[i];

            }

            for (int i = 0; i < levelStarBilgisi.Length * 5; i++)
            {
                tempLevel = i / 5;
                yildiz[i].SetActive(false);
                bosyildiz[i].SetActive(true);

                for (int j = 0; j < 5; j++)
                {
                    if (j < levelStarBilgisi[tempLevel])
                    {
                        yildiz[(tempLevel * 5) + j].SetActive(true);
                        bosyildiz[(tempLevel * 5) + j].SetActive(false);
                    }
                    else if (j >= levelStarBilgisi[tempLevel])
                    {
                        yildiz[(tempLevel * 5) + j].SetActive(false);
                        bosyildiz[(tempLevel * 5) + j].SetActive(true);
                    }

                }
            }
        }
    }
}
