/*
 * Three buttons choose sensitivity level 0, 1 or 2. Each handler whitens its own button's text,
 * grays the other two, plays its AudioSource and saves the level as a float under "sens". Start
 * reads the saved level back to restore the highlight.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class controlSensivityMenu : MonoBehaviour
{
    public GameObject snsvty0;

    public GameObject snsvty1;
    public GameObject snsvty2;

    public void snsvty0Btn()
    {
        snsvty0.GetComponentInChildren<Text>().color = Color.white;
        snsvty1.GetComponentInChildren<Text>().color = Color.gray;
        snsvty2.GetComponentInChildren<Text>().color = Color.gray;

        snsvty0.GetComponent<AudioSource>().Play();

        // Saved as a float under the same key that controlSettingMenu.sensitivity writes from its
        // slider.
        PlayerPrefs.SetFloat("sens", 0);
    }

    public void snsvty1Btn()
    {
        snsvty0.GetComponentInChildren<Text>().color = Color.gray;
        snsvty1.GetComponentInChildren<Text>().color = Color.white;
        snsvty2.GetComponentInChildren<Text>().color = Color.gray;

        snsvty1.GetComponent<AudioSource>().Play();

        PlayerPrefs.SetFloat("sens", 1);
    }

    public void snsvty2Btn()
    {
        snsvty0.GetComponentInChildren<Text>().color = Color.gray;
        snsvty1.GetComponentInChildren<Text>().color = Color.gray;
        snsvty2.GetComponentInChildren<Text>().color = Color.white;


        snsvty2.GetComponent<AudioSource>().Play();

        PlayerPrefs.SetFloat("sens", 2);
    }

    void Start()
    {
        // The cast truncates, so a saved 1.7 highlights snsvty1. A missing key reads as 0 and
        // highlights snsvty0, while 3 or more matches no case and leaves the inspector colors.
        switch ((int)PlayerPrefs.GetFloat("sens"))
        {
            case 0:
                snsvty0.GetComponentInChildren<Text>().color = Color.white;
                snsvty1.GetComponentInChildren<Text>().color = Color.gray;
                snsvty2.GetComponentInChildren<Text>().color = Color.gray;
                break;

            case 1:
                snsvty0.GetComponentInChildren<Text>().color = Color.gray;
                snsvty1.GetComponentInChildren<Text>().color = Color.white;
                snsvty2.GetComponentInChildren<Text>().color = Color.gray;
                break;


            case 2:
                snsvty0.GetComponentInChildren<Text>().color = Color.gray;
                snsvty1.GetComponentInChildren<Text>().color = Color.gray;
                snsvty2.GetComponentInChildren<Text>().color = Color.white;
                break;

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
