/*
 * Each frame reads the browsed rider and motor indices from the shared playerPrefsDegerleri
 * instance and shows their names. It activates only the matching entry in mtrBilgiler and adamLogo
 * and hides the rest.
 */
using UnityEngine;
using UnityEngine.UI;


public class garageAdamMotorIsim : MonoBehaviour {
    public Text adamIsimTxt, motorIsimTxt;
    public string[] adamIsim;
    public string[] motorIsim;

    int adamIndex,motorIndex;

    public GameObject[] mtrBilgiler;
    public GameObject[] adamLogo;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        adamIndex = playerPrefsDegerleri.control.adamIndexMenu;
        motorIndex = playerPrefsDegerleri.control.motorIndexMenu;


        // Both indices must stay within adamIsim and motorIsim, or the lookup throws every frame;
        // for example, motor index 10 needs motorIsim to hold 11 names.
        adamIsimTxt.text = adamIsim[adamIndex];
        motorIsimTxt.text = motorIsim[motorIndex];

        for (int i=0;i<mtrBilgiler.Length;i++)
        {
            if(i==playerPrefsDegerleri.control.motorIndexMenu)
            {
                mtrBilgiler[i].SetActive(true);
            }
            else
            {
                mtrBilgiler[i].SetActive(false);
            }
        }

        for (int i = 0; i < adamLogo.Length; i++)
        {
            if (i == playerPrefsDegerleri.control.adamIndexMenu)
            {
                adamLogo[i].SetActive(true);
            }
            else
            {
                adamLogo[i].SetActive(false);
            }
        }
    }
}
