/*
 * Switches the garage between the combined view and the rider-only or motor-only selection menus,
 * keeping three flags that record which view is open.
 */
using UnityEngine;

public class garageMenu : MonoBehaviour {

    public GameObject adamSecBtn, motorSecBtn, adamSecMenu, motorSecMenu;
    public playerPrefsDegerleri pref;

    /// <summary>
    /// After any of these methods at most one flag is true; garageMenuDisable clears all three.
    /// </summary>
    public bool garageBool, adamBool, motorBool;

    


	public void garageMenuEnable()
    {
        adamSecBtn.SetActive(false);
        motorSecBtn.SetActive(false);
        adamSecMenu.SetActive(true);
        motorSecMenu.SetActive(true);
        // Resetting the browse indices to the saved selections makes the garage open on the
        // current rider and motor, dropping any browsing that was not confirmed.
        pref.adamIndexMenu = pref.secilenAdam;
        pref.motorIndexMenu = pref.secilenMotor;
        garageBool = true;
        adamBool = false;
        motorBool = false;
    }

    public void garageMenuDisable()
    {
        adamSecBtn.SetActive(false);
        motorSecBtn.SetActive(false);
        adamSecMenu.SetActive(false);
        motorSecMenu.SetActive(false);
        // The same reset on close means the next opening again starts from the saved selections.
        pref.adamIndexMenu = pref.secilenAdam;
        pref.motorIndexMenu = pref.secilenMotor;
        garageBool = false;
        adamBool = false;
        motorBool = false;
    }


    public void adamSecMenuEnable()
    {
        adamSecMenu.SetActive(true);
        motorSecMenu.SetActive(false);
        adamSecBtn.SetActive(false);
        motorSecBtn.SetActive(false);
        garageBool = false;
        adamBool = true;
        motorBool = false;
    }

    public void motorSecMenuEnable()
    {
        adamSecMenu.SetActive(false);
        motorSecMenu.SetActive(true);
        adamSecBtn.SetActive(false);
        motorSecBtn.SetActive(false);
        garageBool = false;
        adamBool = false;
        motorBool = true;
    }

    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


}
