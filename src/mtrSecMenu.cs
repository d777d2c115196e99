/*
 * Garage motor picker. The arrow buttons move the shared browse index, and Start and Update keep
 * the arrows, select button, buy panel and price in step with it. motorSec saves the browsed motor
 * as the selection, and mtrSatinAl buys it with coins and reports the new totals through
 * SignInOtomatik.
 */
using UnityEngine;
using UnityEngine.UI;

public class mtrSecMenu : MonoBehaviour {
    public GameObject[] motor;
    public GameObject solOkMtrBtn, sagOkMtrBtn, mtrSecBtn, mtrSatinAlPnl;

    

    public Text motorCoinDegerTxt;

    public GameObject motorCoinDegerObje;

    /// <summary>
    /// There is no clamp here; the index stays within 0 to 10 because the arrow at each end is
    /// hidden, so alinanMotor and motorCoinDeger need at least 11 entries.
    /// </summary>
    public void sagOkMtr()
    {
        playerPrefsDegerleri.control.motorIndexMenu = playerPrefsDegerleri.control.motorIndexMenu + 1;
        solOkMtrBtn.SetActive(true);

        // Update resets both arrows from the index every frame, so this check and the one in
        // solOkMtr only hold until the next frame.
        if (playerPrefsDegerleri.control.motorIndexMenu > 9)
        {
            sagOkMtrBtn.SetActive(false);
        }
    }


    public void solOkMtr()
    {
        sagOkMtrBtn.SetActive(true);

        playerPrefsDegerleri.control.motorIndexMenu = playerPrefsDegerleri.control.motorIndexMenu - 1;

        if (playerPrefsDegerleri.control.motorIndexMenu < 1)
        {
            solOkMtrBtn.SetActive(false);
        }
    }
 


    public void motorSec()
    {
        playerPrefsDegerleri.control.secilenMotor = playerPrefsDegerleri.control.motorIndexMenu;
        PlayerPrefs.SetInt("secilenMotorInt", playerPrefsDegerleri.control.motorIndexMenu);
    }


    public void mtrSatinAl()
    {
        int motorFiyat = playerPrefsDegerleri.control.motorCoinDeger[playerPrefsDegerleri.control.motorIndexMenu];
        // Both a negative price and a shortfall block the purchase; for example, with 500 coins
        // and a price of 300, the purchase goes through and leaves 200.
        if (motorFiyat < 0 || playerPrefsDegerleri.control.coin < motorFiyat)
        {
            return;
        }

        // Ownership is marked and the coins are deducted and saved locally before the cloud
        // updates are sent.
        playerPrefsDegerleri.control.alinanMotor[playerPrefsDegerleri.control.motorIndexMenu] = 1;
        playerPrefsDegerleri.control.coin -= motorFiyat;
        playerPrefsDegerleri.control.SavePlayerCoinData();
        SignInOtomatik.signOtomatik.SendUserCoinData(playerPrefsDegerleri.control.coin);

        // Motor numbers are sent counting from 1, so index 0 is sent as 1.
        SignInOtomatik.signOtomatik.SendUserMotorData(playerPrefsDegerleri.control.motorIndexMenu + 1);
    }


    void Start () {
        playerPrefsDegerleri.control.motorIndexMenu = playerPrefsDegerleri.control.secilenMotor;

        if (playerPrefsDegerleri.control.motorIndexMenu == 10)
        {
            sagOkMtrBtn.SetActive(false);
        }
        else
        {
            sagOkMtrBtn.SetActive(true);
        }

        if (playerPrefsDegerleri.control.motorIndexMenu == 0)
        {
            solOkMtrBtn.SetActive(false);
        }
        else
        {
            solOkMtrBtn.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
		if(playerPrefsDegerleri.control.motorIndexMenu==10)
        {
            sagOkMtrBtn.SetActive(false);
        }
        else
        {
            sagOkMtrBtn.SetActive(true);
        }

        if(playerPrefsDegerleri.control.motorIndexMenu==0)
        {
            solOkMtrBtn.SetActive(false);
        }
        else
        {
            solOkMtrBtn.SetActive(true);
        }




        // An owned motor hides the buy panel and price and shows the select button unless it is
        // already selected; an unowned one shows its price from motorCoinDeger instead.
        if(playerPrefsDegerleri.control.alinanMotor[playerPrefsDegerleri.control.motorIndexMenu]==1)
        {

            if(playerPrefsDegerleri.control.secilenMotor==playerPrefsDegerleri.control.motorIndexMenu)
            {
                mtrSecBtn.SetActive(false);
            }
            else
            {
                mtrSecBtn.SetActive(true);
            }
            
            mtrSatinAlPnl.SetActive(false);
            motorCoinDegerObje.SetActive(false);

        }
        else
        {
            mtrSecBtn.SetActive(false);
            mtrSatinAlPnl.SetActive(true);
            motorCoinDegerObje.SetActive(true);
            motorCoinDegerTxt.text = playerPrefsDegerleri.control.motorCoinDeger[playerPrefsDegerleri.control.motorIndexMenu].ToString();
        }
	}
}
