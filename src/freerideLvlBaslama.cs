/*
 * Watches the shared free-ride race flag. When the flag reads 1, it clears the flag, swaps the
 * menu canvas for the countdown canvas, and may show a rewarded video. It then loads the chosen
 * free-ride scene asynchronously while the loading text animates.
 */
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class freeRideLvlBaslama : MonoBehaviour {

	public GameObject freeRidegeriSayCanvas, menuCanvas;

	public Text freerideGeriSayTxt;


	public int freeride_Level = 0;
	private int freeride_race_control = 0;
	 private int setIntSayac;

	int loadingAdim = 0;


	// Use this for initialization
	void Start () {
		setIntSayac = 0;
	}
	
	// Update is called once per frame
	void Update () {
		

		 freeride_Level = playerPrefsDegerleri.control.freerideSecilenLevel;
		 freeride_race_control = playerPrefsDegerleri.control.freerideRaceControl;

        // The flag is cleared on the first pass, so the next frame re-reads 0 and the load
        // coroutine is started only once.
        if(freeride_race_control==1)
        {
			if(setIntSayac==0)
			{
				PlayerPrefs.SetInt("freerideRaceControl", 0);
				playerPrefsDegerleri.control.freerideRaceControl = 0;
			}
			setIntSayac++;
            freeRidegeriSayCanvas.SetActive(true);
            menuCanvas.SetActive(false);
            
            if(playerPrefsDegerleri.control.noads==0)
            {
                admobReklam.instance.ShowRewardBasedVideo();
            }
            
			StartCoroutine(LoadMyLevel());
        }


	}


	public IEnumerator LoadMyLevel()
    {
		StartCoroutine(Loading());
		AsyncOperation async = SceneManager.LoadSceneAsync("lvl_freeride" + freeride_Level.ToString());

		async.allowSceneActivation = false;

		// While activation is held back, Unity's progress stops at 0.9, so this loop waits until
		// loading is done before letting the scene switch.
		while(async.progress< 0.9f)
		{
			yield return null;
		}

		async.allowSceneActivation = true;
		setIntSayac = 0;
		playerPrefsDegerleri.control.isRewardedAd = false;

		while(!async.isDone)
		{
			yield return async;
		}
		
	}


	public IEnumerator Loading()
    {
		yield return new WaitForSeconds(.3f);

		// Each call waits 0.3 s, shows the next of four texts and restarts itself until
		// loadingAdim reaches 4, so the dots run once over 1.2 s; loadingAdim is never reset.
		if(loadingAdim==0)
		{
			freerideGeriSayTxt.text = "Loading";
			loadingAdim+=1;
		}
		else if(loadingAdim==1)
		{
			freerideGeriSayTxt.text = "Loading.";
			loadingAdim+=1;
		}
		else if(loadingAdim==2)
		{
			freerideGeriSayTxt.text = "Loading..";
			loadingAdim+=1;
		}
		else if(loadingAdim==3)
		{
			freerideGeriSayTxt.text = "Loading...";
			loadingAdim+=1;
		}

		if(loadingAdim<4)
		{
			 StartCoroutine(Loading());
		}
    }
	
}
