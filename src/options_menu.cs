/*
 * Shows or hides the six option sections of the options screen as one group. optionsMenuEnable
 * activates all six assigned objects and optionsMenuDisable deactivates them, and no other state
 * is kept.
 */
using UnityEngine;

public class options_menu : MonoBehaviour
{
    public GameObject terrainQuality;
    public GameObject profileSet;
    public GameObject soundSet;
    public GameObject musicSet;
    public GameObject controlSet;
    public GameObject languageSet;
    /// <summary>
    /// An unassigned field throws when reached, leaving the sections before it already switched.
    /// </summary>
    public void optionsMenuEnable()
    {
        terrainQuality.SetActive(true);
        profileSet.SetActive(true);
        soundSet.SetActive(true);
        musicSet.SetActive(true);
        controlSet.SetActive(true);
        languageSet.SetActive(true);

    }
    public void optionsMenuDisable()
    {
        terrainQuality.SetActive(false);
        profileSet.SetActive(false);
        soundSet.SetActive(false);
        musicSet.SetActive(false);
        controlSet.SetActive(false);
        languageSet.SetActive(false);
    }

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
