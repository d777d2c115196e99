/*
 * Starts a race from the menu. Update polls raceControl each frame; when it is 1, it clears the
 * flag, swaps to the countdown canvas, may show an interstitial, and loads scene "lvl" + Level
 * asynchronously while Loading animates dots in gerisay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levelBaslamaScriptv1 : MonoBehaviour
{

    public GameObject geriSayCanvas;
    public GameObject menuCanvas;
    public Text gerisay;

    public int Level;
    private int race_control;
    int setIntSayac;
    int a;

    void Start()
    {
        setIntSayac = 0;
    }
    void Update()
    {
        Level = playerPrefsDegerleri.control.secilenLevel;
        race_control = playerPrefsDegerleri.control.raceControl;
        if (race_control == 1)
        {

            // setIntSayac limits the flag reset and the levelAcmaSayisi increment to one pass;
            // LoadMyLevel sets it back to 0 once activation is allowed.
            if (setIntSayac == 0)
            {
                PlayerPrefs.SetInt("race", 0);
                playerPrefsDegerleri.control.raceControl = 0;
                playerPrefsDegerleri.control.levelAcmaSayisi++;
            }
            setIntSayac++;

            geriSayCanvas.SetActive(true);
            menuCanvas.SetActive(false);

            if (playerPrefsDegerleri.control.noads == 0)
            {
                // Shown only when noads is 0 and either isRewardedAd is false or
                // adsControlfromPlayFab is 1.
                if (playerPrefsDegerleri.control.isRewardedAd == false || playerPrefsDegerleri.control.adsControlfromPlayFab == 1)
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

        AsyncOperation async = SceneManager.LoadSceneAsync("lvl" + Level);
        // Holding activation keeps the new scene from replacing this one; Unity reports progress
        // up to 0.9 while it is held, which the loop below waits for.
        async.allowSceneActivation = false;


        while (async.progress < 0.9f) //bilinmeyen bir sebepten dolayı 0.9'a ulaşmıyor
        {
            yield return null;
        }

        async.allowSceneActivation = true;
        setIntSayac = 0;
        playerPrefsDegerleri.control.isRewardedAd = false;
        while (!async.isDone)
        {
            yield return async;
        }
    }

    public IEnumerator Loading()
    {

        // Each call waits 0.3 s, shows the next of four texts and restarts itself until a reaches
        // 4, so the dots finish after about 1.2 s.
        yield return new WaitForSeconds(.3f);

        if (a == 0)
        {
            gerisay.text = "Loading";
            a += 1;
        }
        else if (a == 1)
        {
            gerisay.text = "Loading.";
            a += 1;
        }
        else if (a == 2)
        {
            gerisay.text = "Loading..";
            a += 1;
        }
        else if (a == 3)
        {
            gerisay.text = "Loading...";
            a += 1;
        }


        if (a < 4)
        {
            StartCoroutine(Loading());
        }


    }
}
