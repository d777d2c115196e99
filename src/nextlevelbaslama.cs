/*
 * Watches the shared playerPrefsDegerleri state every frame and starts loading the selected level
 * once raceControl becomes 1. Update clears the flag on the frame it sees it, shows the loading
 * canvas and may show an interstitial ad. LoadMyLevel then streams the scene named "lvl" plus the
 * level number, while Loading animates the dots on the text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class nextlevelbaslama : MonoBehaviour
{
	public GameObject nextLevelLoadingCanvas;

	public Text gerisay;

	public int Level;

	/// <summary>
	/// Local copy of the shared raceControl, refreshed every frame.
	/// </summary>
	private int race_control;

	/// <summary>
	/// While this is zero, the shared flag is reset and the level-open count is raised. LoadMyLevel
	/// sets it back to zero once the scene is ready to activate.
	/// </summary>
	private int setIntSayac;

	/// <summary>
	/// Step of the dot animation, from 0 to 4. It is never reset here, so the dots play once per
	/// instance.
	/// </summary>
	private int loadingSayac = 0;


	// Start is called before the first frame update
	void Start()
	{
		setIntSayac = 0;
	}

	// Update is called once per frame
	void Update()
	{
		
			Level = playerPrefsDegerleri.control.secilenLevel;
			race_control = playerPrefsDegerleri.control.raceControl;
			

			// Because the flag is read again every frame, openNextLevel setting it to 1 triggers
			// the load on the next frame.
			if (race_control == 1)
			{
				if(setIntSayac==0)
				{
					// Clearing both the pref and the shared field stops later frames from seeing 1
					// and starting another load.
					PlayerPrefs.SetInt("race", 0);
					playerPrefsDegerleri.control.raceControl = 0;
					playerPrefsDegerleri.control.levelAcmaSayisi++;


				}
				setIntSayac++;
			nextLevelLoadingCanvas.SetActive(true);
			// The interstitial is shown only without the no-ads purchase, and only if no rewarded
			// ad was just opened, unless adsControlfromPlayFab is 1.
			if (playerPrefsDegerleri.control.noads==0)
			{
				if(playerPrefsDegerleri.control.isRewardedAd==false || playerPrefsDegerleri.control.adsControlfromPlayFab == 1) 
				{
					admobReklam.instance.ShowInterstitial();
				}
				
			}
			
			


			StartCoroutine(LoadMyLevel());
			}
		

		

		

		
	}


	public IEnumerator LoadMyLevel()
	{
		StartCoroutine(Loading());
		// With Level 3 the scene name is "lvl3", and that scene must be in the build settings.
		AsyncOperation async = SceneManager.LoadSceneAsync("lvl" + Level,LoadSceneMode.Single);

		// While activation is held, Unity stops progress at 0.9, so the loop waits for that value
		// rather than for isDone.
		async.allowSceneActivation = false;

        do
        {
			yield return null;
        }while(async.progress < 0.9F);

        async.allowSceneActivation = true;
		setIntSayac = 0;
		playerPrefsDegerleri.control.isRewardedAd = false;

		// While the asynchronous operation to load the new scene is not yet complete, continue waiting until it's done.
		while (!async.isDone)
		{
			yield return async;
		}
	}
	public IEnumerator Loading()
	{
		// Each call waits 0.3 s, advances one text step and starts a new copy of itself until the
		// fourth step, so the dots grow over about 1.2 s.
		yield return new WaitForSeconds(0.3f);

		if (loadingSayac == 0)
		{
			gerisay.text = "Loading";
			loadingSayac += 1;
		}
		else if (loadingSayac == 1)
		{
			gerisay.text = "Loading.";
			loadingSayac += 1;
		}
		else if (loadingSayac == 2)
		{
			gerisay.text = "Loading..";
			loadingSayac += 1;
		}
		else if (loadingSayac == 3)
		{
			gerisay.text = "Loading...";
			loadingSayac += 1;
		}
		if (loadingSayac < 4)
		{
			StartCoroutine(Loading());
		}
	}

}
