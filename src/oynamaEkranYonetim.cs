/*
 * Sets up the in-race controls and runs the finish screen. Start scales and places the buttons and
 * picks the control scheme from the "kontrol" pref. Update watches isFinish, which other code
 * sets, and once it is true shows the finish panel, music and rewarded-ad button. openNextLevel
 * sets the shared raceControl flag that nextlevelbaslama polls to load the next level.
 * openRewardedAds marks the ad as rewarded so that loader can skip its interstitial.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class oynamaEkranYonetim : MonoBehaviour
{

	AudioSource aSource;
	public AudioClip finish;

	public GameObject Joys;
	public GameObject SolSag;
	public GameObject GazFren;

	public GameObject finishPanel;

	public GameObject hizVeZamanPanel;

	GameObject down;

	RectTransform rect;

	Vector2 tempPos;
	Vector3 tempScale;

	public bool isFinish;

	/// <summary>
	/// Latches the finish handling so that it runs only on the first frame where isFinish is true.
	/// </summary>
	bool finishjob;

	public bool isBesttime;

	public GameObject RewardedButton;
	public GameObject RewardedTxt;

	int secilenLevel;

	int tempCoinDurum;

	int sayac;

	/// <summary>
	/// Counts openNextLevel presses; once it is above zero, Update hides the finish panel every
	/// frame.
	/// </summary>
	int raceControlLocal;

	private void Awake()
    {
		Application.targetFrameRate = 60;
    }
    // Start is called before the first frame update
    void Start()
	{
		#region setRectTransform
		tempScale = new Vector3(1.3f, 1.3f, 0);
		GazFren.GetComponent<RectTransform>().localScale = tempScale;

		tempScale = new Vector3(1.69f, 1.3f, 0);
		SolSag.GetComponent<RectTransform>().localScale = tempScale;

		tempPos = new Vector2(1550f,280f);
		GazFren.GetComponent<RectTransform>().anchoredPosition = tempPos;

		aSource = this.GetComponent<AudioSource>();
		#endregion


		sayac = 1;
		raceControlLocal = 0;


		#region control
		// Scheme 0 uses left/right buttons with throttle/brake. Scheme 1 uses throttle/brake only,
		// with its Down button moved to (-1000, 116). Scheme 2 uses the joystick only. Any other
		// value leaves the scene as it was built.
		switch (PlayerPrefs.GetInt("kontrol"))
		{
			case 0:
				SolSag.SetActive(true);
				Joys.SetActive(false);
				GazFren.SetActive(true);
				break;

			case 1:

				SolSag.SetActive(false);
				Joys.SetActive(false);
				GazFren.SetActive(true);

				down = GazFren.transform.Find("Down").gameObject;

				rect = down.GetComponent<RectTransform>();
				tempPos = rect.anchoredPosition;
				tempPos.y = 116f;
				tempPos.x = -1000f;
				rect.anchoredPosition = tempPos;

				break;

			case 2:

				SolSag.SetActive(false);
				Joys.SetActive(true);
				GazFren.SetActive(false);
				break;
		}
		#endregion



		finishPanel.SetActive(false);
		hizVeZamanPanel.SetActive(true);

		if(admobReklam.instance.interstitial.IsLoaded()==false)
        {
			admobReklam.instance.RequestRewardBasedVideo();



		}
		secilenLevel = playerPrefsDegerleri.control.secilenLevel;
		
	}

	// Update is called once per frame
	void Update()
	{
		// Once isRewardedWatch is set, the rewarded button stays hidden; before that it is shown
		// again on every frame after the finish.
		if (playerPrefsDegerleri.control.isRewardedWatch && isFinish)
		{
			RewardedButton.SetActive(false);
			RewardedTxt.SetActive(false);

		}
		else if (isFinish)
		{
			RewardedButton.SetActive(true);
			RewardedTxt.SetActive(true);
			
		}

		if (isFinish && finishjob==false)
		{
			finishjob = true;

			// A music pref of 0 plays the finish clip on loop at half volume; any other value
			// stays silent.
			if (PlayerPrefs.GetInt ("music")==0)
			{
				aSource.volume = 0.5f;
				aSource.clip = finish;
				aSource.loop = true;
				aSource.Play();
			}

			finishPanel.SetActive(true);

			hizVeZamanPanel.SetActive(false);
			
			

			
		}

		if(raceControlLocal>0)
        {
			finishPanel.SetActive(false);
        }


	}
	
	
	public void openRewardedAds()
    {
		
		admobReklam.instance.ShowRewardBasedVideo();
		playerPrefsDegerleri.control.isRewardedAd = true;

		
	}
	public void openNextLevel()
	{
		// nextlevelbaslama.Update waits for raceControl to become 1 and clears it when it starts
		// the load.
		PlayerPrefs.SetInt("race", 1);
		playerPrefsDegerleri.control.raceControl = 1;
		finishPanel.SetActive(false);

		raceControlLocal++;

		

	}
}
