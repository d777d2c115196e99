/*
 * Free-ride level picker. Each of the four level buttons records a level number from 1 to 4 and
 * shows the info panel with that level's texts. freeRideRaceStart publishes that number and a race
 * flag of 1, both to PlayerPrefs and to the shared playerPrefsDegerleri instance.
 * freeRideLvlBaslama polls those values each frame to start loading.
 */
using UnityEngine;
using UnityEngine.UI;
public class freeridemenuyntm : MonoBehaviour {

	public GameObject freeridelvl1,freeridelvl2,freeridelvl3,freeridelvl4,freeridelvlbilgilendirme,freeracepnl;

	public Text freeridelvltext1,freeridelvltext2,freeridelvltext3,freeridelvltext4;

	/// <summary>
	/// Starts at 0 and stays 0 until a level button runs, so starting a race first publishes level
	/// 0.
	/// </summary>
	private int freeridelvlnumber;



	void Start () {
		freeridelvlnumber=0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void freeRideMenuEnable()
	{
		freeridelvl1.SetActive(true);
		freeridelvl2.SetActive(true);
		freeridelvl3.SetActive(true);
		freeridelvl4.SetActive(true);
	

	}
	/// <summary>
	/// Unlike freeRideMenuEnable, this also hides the info panel and the race panel.
	/// </summary>
	public void freeRideMenuDisable()
	{
		freeridelvl1.SetActive(false);
		freeridelvl2.SetActive(false);
		freeridelvl3.SetActive(false);
		freeridelvl4.SetActive(false);
		freeridelvlbilgilendirme.SetActive(false);
		freeracepnl.SetActive(false);

	}

	public void freeRideLvl1Button()
	{
		freeridelvlnumber=1;
		freeridelvlbilgilendirme.SetActive(true);
		freeracepnl.SetActive(true);
		freeridelvltext1.text=" Free Ride Level1 Txt1";
		freeridelvltext2.text=" Free Ride Level1 Txt2";
		freeridelvltext3.text=" Free Ride Level1 Txt3";
		freeridelvltext4.text=" Free Ride Level1 Txt4";
	}

	public void freeRideLvl2Button()
	{
		freeridelvlnumber=2;
		freeridelvlbilgilendirme.SetActive(true);
		freeracepnl.SetActive(true);
		freeridelvltext1.text=" Free Ride Level2 Txt1";
		freeridelvltext2.text=" Free Ride Level2 Txt2";
		freeridelvltext3.text=" Free Ride Level2 Txt3";
		freeridelvltext4.text=" Free Ride Level2 Txt4";
	}

	public void freeRideLvl3Button()
	{
		freeridelvlnumber=3;
		freeridelvlbilgilendirme.SetActive(true);
		freeracepnl.SetActive(true);
		freeridelvltext1.text=" Free Ride Level3 Txt1";
		freeridelvltext2.text=" Free Ride Level3 Txt2";
		freeridelvltext3.text=" Free Ride Level3 Txt3";
		freeridelvltext4.text=" Free Ride Level3 Txt4";
	}

	public void freeRideLvl4Button()
	{
		freeridelvlnumber=4;
		freeridelvlbilgilendirme.SetActive(true);
		freeracepnl.SetActive(true);
		freeridelvltext1.text=" Free Ride Level4 Txt1";
		freeridelvltext2.text=" Free Ride Level4 Txt2";
		freeridelvltext3.text=" Free Ride Level4 Txt3";
		freeridelvltext4.text=" Free Ride Level4 Txt4";
	}


	public void freeRideRaceStart()
	{
		PlayerPrefs.SetInt("freeridelvl",freeridelvlnumber);
		playerPrefsDegerleri.control.freerideSecilenLevel = freeridelvlnumber;

		

		// Setting the flag to 1 is what triggers the scene load; freeRideLvlBaslama sets it back
		// to 0 as soon as it sees it.
		PlayerPrefs.SetInt("freerideRaceControl", 1);
		playerPrefsDegerleri.control.freerideRaceControl = 1;
	}


}
