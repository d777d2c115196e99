/*
 * Handles the low terrain-quality button. It plays the button's sound, switches Unity to quality
 * level 0, saves 0 under "quality", then calls Start directly on Terainn's terrain_quality_mc
 * component.
 */
using UnityEngine;
using UnityEngine.UI;

public class ops_ter_quality_menu : MonoBehaviour
{
    public Transform Terainn;

    public GameObject lowQuality;
    public GameObject mediumQuality;
    public GameObject highQuality;

    public void trrn_qlty_low()
    {
        lowQuality.GetComponent<AudioSource>().Play();
        QualitySettings.SetQualityLevel(0);
        PlayerPrefs.SetInt("quality", 0);
        Terainn.GetComponent<terrain_quality_mc>().Start();
    }
}
