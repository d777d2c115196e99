/*
 * Keeps a three-way quality menu in step with the "quality" PlayerPrefs key. Start shows the saved
 * choice in white and the others in grey, and each button handler does the same, saves the key and
 * switches Unity's quality level. Low saves 2, medium 1 and high 0, which terrain_quality_mc reads
 * back as its dusuk, norma and yuksek settings.
 */
using UnityEngine;
using UnityEngine.UI;

public class trrnQltyMenu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // An unset key reads as 0, so high is highlighted by default. Start only sets colours and
        // leaves the quality level unchanged.
        switch (PlayerPrefs.GetInt("quality"))
        {
            case 0:
                lowQuality.GetComponentInChildren<Text>().color = Color.gray;
                mediumQuality.GetComponentInChildren<Text>().color = Color.gray;
                highQuality.GetComponentInChildren<Text>().color = Color.white;
                break;
            case 1:
                lowQuality.GetComponentInChildren<Text>().color = Color.gray;
                mediumQuality.GetComponentInChildren<Text>().color = Color.white;
                highQuality.GetComponentInChildren<Text>().color = Color.gray;
                break;
            case 2:
                lowQuality.GetComponentInChildren<Text>().color = Color.white;
                mediumQuality.GetComponentInChildren<Text>().color = Color.gray;
                highQuality.GetComponentInChildren<Text>().color = Color.gray;
                break;
        }
    }

    public Text lowQuality;
    public Text mediumQuality;
    public Text highQuality;
    //texts
    public void trrn_qlty_low()
    {

        lowQuality.color = Color.white;
        mediumQuality.color = Color.gray;
        highQuality.color = Color.gray;

        // The saved key runs opposite to the engine level set below: key 2 goes with level 0.
        // Changing one mapping means checking the other.
        PlayerPrefs.SetInt("quality", 2);

        QualitySettings.SetQualityLevel(0, true);
    }

    public void trrn_qlty_medium()
    {


        lowQuality.color = Color.gray;
        mediumQuality.color = Color.white;
        highQuality.color = Color.gray;

        PlayerPrefs.SetInt("quality", 1);

        QualitySettings.SetQualityLevel(2, true);
    }

    public void trrn_qlty_high()
    {

          lowQuality.color = Color.gray;
          mediumQuality.color = Color.gray;
          highQuality.color = Color.white;

        PlayerPrefs.SetInt("quality", 0);

        QualitySettings.SetQualityLevel(3, true);
    }
}
