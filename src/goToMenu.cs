/*
 * Menu button that undoes the finish freeze by restoring time scale and volume, leaves the Photon
 * session, then loads the menu scene.
 */
using UnityEngine;
using Photon;
using UnityEngine.SceneManagement;

public class goToMenu : Photon.MonoBehaviour
{
    public goToMenu()
    {

    }


    void Start()
    {

    }


    void Update()
    {

    }

    public void onButtonClick()
    {
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
        PhotonNetwork.Disconnect();

        SceneManager.LoadScene("leveller_son/menu1");
    }

}
