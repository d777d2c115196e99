/*
 * Finish trigger: the entering bike must have an MBike_MP in its parents; if that bike is not
 * owned locally the lose panel shows, otherwise the win panel, and both cases freeze time and mute
 * audio.
 */
using UnityEngine;
using Photon;

public class finish_MP : Photon.MonoBehaviour
{
    public GameObject winPanel;
    public GameObject losePanel;


    void Start()
    {

    }

    void Update()
    {

    }


    void OnTriggerEnter(Collider other)
    {
        if (!other.GetComponentInParent<MBike_MP>().photonView.isMine)
        {
            losePanel.SetActive(true);
            Time.timeScale = 0f;
            AudioListener.volume = 0f;
        }
        else
        {
            winPanel.SetActive(true);
            Time.timeScale = 0f;
            AudioListener.volume = 0f;
        }



    }
}
