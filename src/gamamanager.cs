/*
 * Store and cloud helpers bound to UI buttons. The buy buttons hand off to purchaserv0, and
 * coinArtir grants 100 coins and saves them locally through gamecontrol. The PlayFab methods push
 * the coin count as user data or as a statistic, and read it back into playfabText. All PlayFab
 * calls are asynchronous, so their results arrive only in the success or error callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PlayFab.ClientModels;
using PlayFab;

public class gamamanager : MonoBehaviour {
    
    
    
    public Text playfabText;

    Dictionary<string, int> myDict = new Dictionary<string, int>();
	// Use this for initialization
	void Start () {
        

    }

    // Update is called once per frame
    void Update () {
		
	}


    public void Buy1000CoinBtn()
    {
        purchaserv0.Instance.Buy1000coin();
    }


    public void Buy500CoinBtn()
    {
        purchaserv0.Instance.Buy500coin();
    }


    public void Buy100CoinBtn()
    {
        purchaserv0.Instance.Buy100coin();
    }


    /// <summary>
    /// Adds 100 to the singleton's coin count and writes it to disk at once, so the amount survives
    /// a restart.
    /// </summary>
    public void coinArtir()
    {
        gamecontrol.control.coin += 100;
        gamecontrol.control.SavePlayerCoinData();
    }

    public void SetUserData()
    {
        int myCoin = gamecontrol.control.coin;

        // PlayFab user data values are strings, so the coin count is sent as text and parsed back
        // in GetUserData.
        PlayFab.ClientModels.UpdateUserDataRequest request = new PlayFab.ClientModels.UpdateUserDataRequest()
        {
            Data = new Dictionary<string, string>() {
               {"coin", myCoin.ToString() },
               {"deneme","norviza" }
            }
        };
        PlayFabClientAPI.UpdateUserData(request, (PlayFab.ClientModels.UpdateUserDataResult result) => {
            Debug.Log("Successfully updated user data");
        }, (PlayFabError error) => {
            Debug.Log("Got error setting user data Ancestor to Arthur");
            Debug.Log(error.GenerateErrorReport());
        });

        // Runs right after the request is sent and before either callback, so it logs the local
        // value, not a confirmed server value.
        Debug.Log(gamecontrol.control.coin.ToString());
    }

    
    public void GetUserData()
    {
        // The player id comes from the "playfabId" PlayerPrefs key, so it must have been stored
        // before this is called.
        GetUserDataRequest request = new GetUserDataRequest()
        {
            PlayFabId = PlayerPrefs.GetString("playfabId"),
            Keys = null
        };
        PlayFabClientAPI.GetUserData(request, (result) =>
        {
            Debug.Log("Got user data:");
            if (result.Data == null || result.Data.Count == 0)
            {
                Debug.Log("No user data available");
            }
            else
            {
                foreach (var entry in result.Data)
                {
                    if (entry.Key == "coin")
                    {
                        Debug.Log("norviza");
                        // int.Parse throws a FormatException if the stored value is not a plain
                        // integer.
                        int myInt = int.Parse(entry.Value.Value);
                        Debug.Log("string To int :  " + myInt);
                        playfabText.text = myInt.ToString();
                    }
                    else if (entry.Key == "deneme")
                    {
                        Debug.Log("key value calisti");
                    }
                }
            }
        }, (error) =>
        {
            Debug.Log("Got error retrieving user data:");
            Debug.Log(error.ErrorMessage);
        });
    }

    public void UpdatePlayerStatistics()
    {
        int myCoin = gamecontrol.control.coin;
        PlayFab.ClientModels.UpdatePlayerStatisticsRequest request = new PlayFab.ClientModels.UpdatePlayerStatisticsRequest()
        {
            Statistics = new List<StatisticUpdate>() {
                    new StatisticUpdate()
                    {
                        // The coin count is posted as the value of the statistic named "level1".
                        StatisticName = "level1",
                        Value = myCoin
                    }
                }
        };
        PlayFabClientAPI.UpdatePlayerStatistics(request, (result) => {
            Debug.Log("Complete");
        }, (error) => {
            Debug.Log(error.GenerateErrorReport());
        });
    }


}
