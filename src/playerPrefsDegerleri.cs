/*
 * Keeps one lasting object with the player's coins, purchases, selections, best times and stars,
 * shared with the race scripts through the static control field. Awake keeps the first instance
 * across scene loads and reads the binary save file. Start resets the session flags and race
 * prefs, marks the first rider and bike as owned, and saves. When other code sets playfabSuccess
 * after fetching PlayFab data, Update merges that data with local ownership, sends the results
 * back through SignInOtomatik and saves. Level best times can also be sent as PlayFab statistics.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine.SceneManagement;
using PlayFab;
using PlayFab.ClientModels;
using System;

public class playerPrefsDegerleri : MonoBehaviour
{

	/// <summary>
	/// The one live instance. It is set in Awake, so other scripts can only use it after the first
	/// Awake has run.
	/// </summary>
	public static playerPrefsDegerleri control;

	/// <summary>
	/// A nonzero noads stops interstitials in nextlevelbaslama; after a PlayFab merge its value is
	/// 0 or 1.
	/// </summary>
	public  int coin,noads;

	public  int secilenAdam,secilenMotor;

	public int secilenLevel;

	/// <summary>
	/// A value of 1 asks the level loader to start the next level, and the loader sets it back to
	/// 0.
	/// </summary>
	public int raceControl;

	

	public int freerideSecilenLevel;

	public int freerideRaceControl;

	public int adamIndexMenu, motorIndexMenu;
	

	/// <summary>
	/// Set when a rewarded ad is opened and cleared after the next level has loaded. While it is
	/// true, the interstitial is skipped unless adsControlfromPlayFab is 1.
	/// </summary>
	public bool isRewardedAd;


	public int tempcoin;

	/// <summary>
	/// Counts next-level loads in this session and is set to zero in Start.
	/// </summary>
	public int levelAcmaSayisi;
	


	public string playerName;


	/// <summary>
	/// A value of 1 forces interstitials even after a rewarded ad.
	/// </summary>
	public int adsControlfromPlayFab;

	/// <summary>
	/// Ownership flags, where 1 means owned. Slot 0 is set to 1 in Start and is not written to the
	/// save file; slots from 1 up map to adam2..adam8 and motor2..motor11.
	/// </summary>
	public int[] alinanAdam = new int[8];
	public int[] alinanMotor = new int[11];
	public int[] levelpacket = new int[4];
	public float[] levelBestTimes = new float[20];

	public int[] levelStars = new int[20];


	public int[] adamCoinDeger = new int[8];
	public int[] motorCoinDeger = new int[11];

	public int playfabNoAds,playfabCoin;
	/// <summary>
	/// Remote ownership copies, each one shorter than the local array. Index i-1 here matches index
	/// i locally because slot 0 is always owned, while level packets use the same index on both
	/// sides.
	/// </summary>
	public int[] playfabAlinanAdam = new int[7];
	public int[] playfabAinanMotor = new int[10];
	public int[] playfabAlinanLevelPacket = new int[4];
	
	/// <summary>
	/// Set by other code when PlayFab data arrives; Update runs the merge and then clears it.
	/// </summary>
	public bool playfabSuccess;

	public int levelEkranYer;

	public string leaderBoard1, leaderBoard2,leaderBoard3;


	/// <summary>
	/// When true, the finish screen hides the rewarded-ad button.
	/// </summary>
	public bool isRewardedWatch;

	public bool levelfinishToSingleRaceMenu;



	public int playfabLogin;

	public string playfabTitleID;

	public string playfabusername;
	public string playfabpassword;

	public int otologinplayfab;

	public bool is_user_special_login;

	public int loginstate;
	void Awake()
    {
		// The first instance survives scene changes and loads the save. Any later copy, for
		// example from a reloaded scene holding one, destroys itself so control stays the same
		// object.
		if(control == null)
        {
			DontDestroyOnLoad(gameObject);
			control = this;

			LoadPlayerCoinData();
			playfabSuccess = false;
			PlayerPrefs.GetInt("playfablogin", 0);
			playfabLogin = PlayerPrefs.GetInt("playfablogin");
		}
		else if(control != this)
        {
			Destroy(gameObject);
        }
    }
	
	
	

	// Start is called before the first frame update
	void Start()
	{
		playfabTitleID = "YOUR_PLAYFAB_TITLE_ID";

		loginstate = PlayerPrefs.GetInt("loginstate");

		otologinplayfab = PlayerPrefs.GetInt("playfabotologin");



		levelfinishToSingleRaceMenu = false;



		isRewardedWatch = false;

		levelEkranYer = 0;


		levelAcmaSayisi = 0;
		isRewardedAd = false;

		tempcoin = 0;




		adamIndexMenu = PlayerPrefs.GetInt("secilenAdamInt");
		motorIndexMenu = PlayerPrefs.GetInt("secilenMotorInt");

		playerName = PlayerPrefs.GetString("playerName");
		


		// The default rider and bike are always owned. The save right after writes the current
		// state, including anything loaded in Awake.
		alinanAdam[0] = 1;
		alinanMotor[0] = 1;

		SavePlayerCoinData();


		// These prefs are set to zero first, so the four reads below always yield 0 at launch.
		PlayerPrefs.SetInt("race", 0);
		PlayerPrefs.SetInt("secilenLevel", 0);

		PlayerPrefs.SetInt("freeridelvl", 0);
		PlayerPrefs.SetInt("freerideRaceControl", 0);

		secilenAdam = PlayerPrefs.GetInt("secilenAdamInt");
		secilenMotor = PlayerPrefs.GetInt("secilenMotorInt");
		secilenLevel = PlayerPrefs.GetInt("secilenLevel");
		raceControl = PlayerPrefs.GetInt("race");

		freerideSecilenLevel= PlayerPrefs.GetInt("freeridelvl");
		freerideRaceControl = PlayerPrefs.GetInt("freerideRaceControl");
	}

	// Update is called once per frame
	void Update()
	{
		if (playfabSuccess)
		{
			// i runs from 1 to 10 over the bikes. Riders stop below 8 and packets below 5, so each
			// smaller array stays within its range.
			for (int i = 1; i < 11; i++)
			{
				// An item counts as owned if either side owns it, that is, if the sum is above
				// zero. For example, alinanMotor[3] = 0 with playfabAinanMotor[2] = 1 sets
				// alinanMotor[3] to 1 and sends 4 to SendUserMotorData. The call is made for every
				// owned item, not only new ones.
				if (alinanMotor[i] + playfabAinanMotor[i - 1] > 0)
				{
					alinanMotor[i] = 1;

					SignInOtomatik.signOtomatik.SendUserMotorData(i+1);
				}

				


				if (i < 8 && (alinanAdam[i] + playfabAlinanAdam[i - 1]) > 0)
				{
					alinanAdam[i] = 1;

					SignInOtomatik.signOtomatik.SendUserDriverData(i+1);
				}

				
				




				// Packets compare the same index on both sides, so packet index 0 is sent as 2.
				if (i < 5 && (levelpacket[i - 1] + playfabAlinanLevelPacket[i - 1]) > 0)
				{
					levelpacket[i - 1] = 1;

					SignInOtomatik.signOtomatik.SendUserLevelPacketData(i+1);
				}



			}


			// The larger coin total wins, and it is sent back only when the remote value is the
			// larger one.
			if (playfabCoin > coin)
			{
				coin = playfabCoin;
				SignInOtomatik.signOtomatik.SendUserCoinData(coin);
			}

			

			// No-ads works as an OR: if either side has it set, the result is 1.
			if ((playfabNoAds + noads)>0)
			{

				noads = 1;

				SignInOtomatik.signOtomatik.SendUserNoAdsData();
			}

			
			SavePlayerCoinData();



			// Cleared last so the merge runs once for each arrival of data.
			playfabSuccess = false;
		}
	}


	
	/// <summary>
	/// Sent only when the "playfablogin" pref is 1. The statistic name is "level" plus the number,
	/// for example "level7". The time is negated, so levelzaman 4520 becomes -4520 and a faster run
	/// gives a larger value.
	/// </summary>
	public void UpdatePlayerLevelBestTimeStatistics(int levelnumber,int levelzaman)
	{
		if(PlayerPrefs.GetInt("playfablogin")==1)
        {
			var request = new UpdatePlayerStatisticsRequest
			{
				Statistics = new List<StatisticUpdate> {
			new StatisticUpdate {
				StatisticName = "level"+levelnumber,
				Value = (-1)*levelzaman
			}
		}
			};

			PlayFabClientAPI.UpdatePlayerStatistics(request, OnStatisticsUpdated, OnStatisticsUpdateError);
		}
		
	}

	/// <summary>
	/// Both callbacks are empty, so nothing happens on success and any error is dropped.
	/// </summary>
	void OnStatisticsUpdated(UpdatePlayerStatisticsResult result)
	{
	}

	void OnStatisticsUpdateError(PlayFabError error)
	{
	}

	/// <summary>
	/// Writes the whole state with BinaryFormatter to motorcrossplayerdata.dat under
	/// persistentDataPath, and File.Create replaces any earlier file. Slot 0 of riders and bikes is
	/// left out, so the field numbers run one ahead of the array indexes.
	/// </summary>
	public void SavePlayerCoinData()
	{
		BinaryFormatter bf = new BinaryFormatter();
		FileStream file = File.Create(Application.persistentDataPath + "/motorcrossplayerdata.dat");

		MotorCrossPlayerCoinData data = new MotorCrossPlayerCoinData();

		data.coinData = coin;
		data.noAdsData = noads;

		data.gameloginstate = loginstate;

		data.loginusername=playfabusername;
		data.loginpassword=playfabpassword;

		data.is_user_special_login_local=is_user_special_login;

		data.adam2 = alinanAdam[1];
		data.adam3 = alinanAdam[2];
		data.adam4 = alinanAdam[3];
		data.adam5 = alinanAdam[4];
		data.adam6 = alinanAdam[5];
		data.adam7 = alinanAdam[6];
		data.adam8 = alinanAdam[7];



		data.motor2 = alinanMotor[1];
		data.motor3 = alinanMotor[2];
		data.motor4 = alinanMotor[3];
		data.motor5 = alinanMotor[4];
		data.motor6 = alinanMotor[5];
		data.motor7 = alinanMotor[6];
		data.motor8 = alinanMotor[7];
		data.motor9 = alinanMotor[8];
		data.motor10 = alinanMotor[9];
		data.motor11 = alinanMotor[10];




		// Level packet index 0 is stored as levelpacket2, and so on.
		data.levelpacket2 = levelpacket[0];

		data.levelpacket3 = levelpacket[1];

		data.levelpacket4 = levelpacket[2];

		data.levelpacket5 = levelpacket[3];


		// Best times and stars map one to one, with index 0 as level 1.
		data.besttimelevel1 = levelBestTimes[0];
		
		data.besttimelevel2 = levelBestTimes[1];
		
		data.besttimelevel3 = levelBestTimes[2];
		
		data.besttimelevel4 = levelBestTimes[3];
		
		data.besttimelevel5 = levelBestTimes[4];
		
		
		data.besttimelevel6 = levelBestTimes[5];
		
		data.besttimelevel7 = levelBestTimes[6];
		
		data.besttimelevel8 = levelBestTimes[7];
		
		data.besttimelevel9 = levelBestTimes[8];
		
		data.besttimelevel10 = levelBestTimes[9];

		
		
		
		data.besttimelevel11 = levelBestTimes[10];
		
		data.besttimelevel12 = levelBestTimes[11];
		
		data.besttimelevel13 = levelBestTimes[12];
		
		data.besttimelevel14 = levelBestTimes[13];
		
		data.besttimelevel15 = levelBestTimes[14];
		
		
		data.besttimelevel16 = levelBestTimes[15];
		
		data.besttimelevel17 = levelBestTimes[16];
		
		data.besttimelevel18 = levelBestTimes[17];
		
		data.besttimelevel19 = levelBestTimes[18];
		
		data.besttimelevel20 = levelBestTimes[19];

		
		
		
		data.starcountlevel1 = levelStars[0];
		
		data.starcountlevel2 = levelStars[1];

		data.starcountlevel3 = levelStars[2];

		data.starcountlevel4 = levelStars[3];

		data.starcountlevel5 = levelStars[4];
		
		
		data.starcountlevel6 = levelStars[5];

		data.starcountlevel7 = levelStars[6];

		data.starcountlevel8 = levelStars[7];

		data.starcountlevel9 = levelStars[8];

		data.starcountlevel10 = levelStars[9];
		
		
		
		
		data.starcountlevel11 = levelStars[10];
		
		data.starcountlevel12 = levelStars[11];
		
		data.starcountlevel13 = levelStars[12];
		
		data.starcountlevel14 = levelStars[13];
		
		data.starcountlevel15 = levelStars[14];
		
		
		data.starcountlevel16 = levelStars[15];
		
		data.starcountlevel17 = levelStars[16];
		
		data.starcountlevel18 = levelStars[17];
		
		data.starcountlevel19 = levelStars[18];
		
		data.starcountlevel20 = levelStars[19];



		bf.Serialize(file, data);
		file.Close();

	}
	/// <summary>
	/// Does nothing when no save file exists, so a first launch keeps the field defaults. The
	/// binder limits reading to the save class; a different type, or any other read error, raises
	/// an exception that is not caught here and so leaves Awake.
	/// </summary>
	public void LoadPlayerCoinData()
	{
		if (File.Exists(Application.persistentDataPath + "/motorcrossplayerdata.dat"))
		{
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new MotorCrossPlayerCoinDataBinder();
			using FileStream file = File.Open(Application.persistentDataPath + "/motorcrossplayerdata.dat", FileMode.Open); // closed also when the binder refuses the file



			MotorCrossPlayerCoinData data = (MotorCrossPlayerCoinData)bf.Deserialize(file);

			

			file.Close();

			coin = data.coinData;
			noads = data.noAdsData;

			loginstate = data.gameloginstate;

			playfabusername = data.loginusername;
			playfabpassword = data.loginpassword;


			is_user_special_login= data.is_user_special_login_local;

			alinanAdam[1] = data.adam2;
			alinanAdam[2] = data.adam3;
			alinanAdam[3] = data.adam4;
			alinanAdam[4] = data.adam5;
			alinanAdam[5] = data.adam6;
			alinanAdam[6] = data.adam7;
			alinanAdam[7] = data.adam8;




			alinanMotor[1] = data.motor2;
			alinanMotor[2] = data.motor3;
			alinanMotor[3] = data.motor4;
			alinanMotor[4] = data.motor5;
			alinanMotor[5] = data.motor6;
			alinanMotor[6] = data.motor7;
			alinanMotor[7] = data.motor8;
			
			alinanMotor[8] = data.motor9;
			alinanMotor[9] = data.motor10;
			alinanMotor[10] = data.motor11;



			
			levelpacket[0] = data.levelpacket2;

			levelpacket[1] = data.levelpacket3;

			levelpacket[2] = data.levelpacket4;

			levelpacket[3] = data.levelpacket5;
		



		
			levelBestTimes[0] =data.besttimelevel1;
			
			levelBestTimes[1] =data.besttimelevel2;
			
			levelBestTimes[2] =data.besttimelevel3;
			
			levelBestTimes[3] =data.besttimelevel4;
			
			levelBestTimes[4] =data.besttimelevel5;
			
			
			levelBestTimes[5] =data.besttimelevel6;
			
			levelBestTimes[6] =data.besttimelevel7;
			
			levelBestTimes[7] =data.besttimelevel8;
			
			levelBestTimes[8] =data.besttimelevel9;
			
			levelBestTimes[9] =data.besttimelevel10;

			levelBestTimes[10] =data.besttimelevel11;
			
			levelBestTimes[11] =data.besttimelevel12;
			
			levelBestTimes[12] =data.besttimelevel13;
			
			levelBestTimes[13] =data.besttimelevel14;
			
			levelBestTimes[14] =data.besttimelevel15;
			
			
			levelBestTimes[15] =data.besttimelevel16;
			
			levelBestTimes[16] =data.besttimelevel17;
			
			levelBestTimes[17] =data.besttimelevel18;
			
			levelBestTimes[18] =data.besttimelevel19;
			
			levelBestTimes[19] =data.besttimelevel20;

			
			
			levelStars[0]=data.starcountlevel1;
			
			levelStars[1]=data.starcountlevel2;

			levelStars[2] = data.starcountlevel3;

			levelStars[3] = data.starcountlevel4;

			levelStars[4] = data.starcountlevel5;
		
		
			levelStars[5] = data.starcountlevel6;

			levelStars[6] = data.starcountlevel7;

			levelStars[7] = data.starcountlevel8;

			levelStars[8] = data.starcountlevel9;

			levelStars[9] = data.starcountlevel10;
		
		
		
		
			levelStars[10] = data.starcountlevel11;
			
			levelStars[11] = data.starcountlevel12;
			
			levelStars[12] = data.starcountlevel13;
			
			levelStars[13] = data.starcountlevel14;
			
			levelStars[14] = data.starcountlevel15;
			
			
			levelStars[15] = data.starcountlevel16;
			
			levelStars[16] = data.starcountlevel17;
			
			levelStars[17] = data.starcountlevel18;
			
			levelStars[18] = data.starcountlevel19;
			
			levelStars[19] = data.starcountlevel20;
		}

	}


	/// <summary>
	/// Accepts only the full name of MotorCrossPlayerCoinData, whatever the assembly name, and
	/// throws for anything else, so no other type is created while reading the save.
	/// </summary>
	sealed class MotorCrossPlayerCoinDataBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			if (typeName == typeof(MotorCrossPlayerCoinData).FullName)
			{
				return typeof(MotorCrossPlayerCoinData);
			}
			throw new SerializationException("Unexpected type in save data: " + typeName);
		}
	}

}

/// <summary>
/// BinaryFormatter stores these fields by name, so renaming, removing or changing the type of a
/// field can stop older save files from loading.
/// </summary>
[Serializable]
class MotorCrossPlayerCoinData
{
	public int coinData;
	public int noAdsData;

	public int gameloginstate;

	public string TitleId, CatalogVersion;
	public bool KeepSessionKey;
	public bool SkipLogin;

	public string AuthKey;
	public string loginusername;
	public string loginpassword;

	public bool is_user_special_login_local;


	

	/// <summary>
	/// adamN holds alinanAdam[N-1], motorN holds alinanMotor[N-1], and levelpacketN holds
	/// levelpacket[N-2].
	/// </summary>
	public int adam2, adam3, adam4, adam5, adam6, adam7,adam8;

	public int motor2, motor3, motor4, motor5, motor6, motor7,motor8,motor9,motor10,motor11;



	public int levelpacket2, levelpacket3, levelpacket4,levelpacket5;

	

	/// <summary>
	/// besttimelevelN and starcountlevelN hold index N-1 of levelBestTimes and levelStars.
	/// </summary>
	public float besttimelevel1,besttimelevel2,besttimelevel3,besttimelevel4,besttimelevel5;
	public float besttimelevel6, besttimelevel7, besttimelevel8, besttimelevel9, besttimelevel10;
	public float besttimelevel11,besttimelevel12,besttimelevel13,besttimelevel14,besttimelevel15;
	public float besttimelevel16, besttimelevel17, besttimelevel18, besttimelevel19, besttimelevel20;

	public int starcountlevel1, starcountlevel2,starcountlevel3, starcountlevel4, starcountlevel5;
	public int starcountlevel6, starcountlevel7, starcountlevel8, starcountlevel9, starcountlevel10;
	public int starcountlevel11, starcountlevel12, starcountlevel13, starcountlevel14, starcountlevel15;
	public int starcountlevel16, starcountlevel17, starcountlevel18, starcountlevel19, starcountlevel20;


	

	public string lvl1birinci, lvl1ikinci, lvl1ucuncu;
	public string lvl2birinci, lvl2ikinci, lvl2ucuncu;
	public string lvl3birinci, lvl3ikinci, lvl3ucuncu;
	public string lvl4birinci, lvl4ikinci, lvl4ucuncu;
	public string lvl5birinci, lvl5ikinci, lvl5ucuncu;
	public string lvl6birinci, lvl6ikinci, lvl6ucuncu;
	public string lvl7birinci, lvl7ikinci, lvl7ucuncu;
	public string lvl8birinci, lvl8ikinci, lvl8ucuncu;
	public string lvl9birinci, lvl9ikinci, lvl9ucuncu;
	public string lvl10birinci, lvl10ikinci, lvl10ucuncu;
	public string lvl11birinci, lvl11ikinci, lvl11ucuncu;
	public string lvl12birinci, lvl12ikinci, lvl12ucuncu;
	public string lvl13birinci, lvl13ikinci, lvl13ucuncu;
	public string lvl14birinci, lvl14ikinci, lvl14ucuncu;
	public string lvl15birinci, lvl15ikinci, lvl15ucuncu;
	public string lvl16birinci, lvl16ikinci, lvl16ucuncu;
	public string lvl17birinci, lvl17ikinci, lvl17ucuncu;
	public string lvl18birinci, lvl18ikinci, lvl18ucuncu;
	public string lvl19birinci, lvl19ikinci, lvl19ucuncu;
	public string lvl20birinci, lvl20ikinci, lvl20ucuncu;
	public string lvl1birinciderece, lvl1ikinciderece, lvl1ucuncuderece;
	public string lvl2birinciderece, lvl2ikinciderece, lvl2ucuncuderece;
	public string lvl3birinciderece, lvl3ikinciderece, lvl3ucuncuderece;
	public string lvl4birinciderece, lvl4ikinciderece, lvl4ucuncuderece;
	public string lvl5birinciderece, lvl5ikinciderece, lvl5ucuncuderece;
	public string lvl6birinciderece, lvl6ikinciderece, lvl6ucuncuderece;
	public string lvl7birinciderece, lvl7ikinciderece, lvl7ucuncuderece;
	public string lvl8birinciderece, lvl8ikinciderece, lvl8ucuncuderece;
	public string lvl9birinciderece, lvl9ikinciderece, lvl9ucuncuderece;
	public string lvl10birinciderece, lvl10ikinciderece, lvl10ucuncuderece;
	public string lvl11birinciderece, lvl11ikinciderece, lvl11ucuncuderece;
	public string lvl12birinciderece, lvl12ikinciderece, lvl12ucuncuderece;
	public string lvl13birinciderece, lvl13ikinciderece, lvl13ucuncuderece;
	public string lvl14birinciderece, lvl14ikinciderece, lvl14ucuncuderece;
	public string lvl15birinciderece, lvl15ikinciderece, lvl15ucuncuderece;
	public string lvl16birinciderece, lvl16ikinciderece, lvl16ucuncuderece;
	public string lvl17birinciderece, lvl17ikinciderece, lvl17ucuncuderece;
	public string lvl18birinciderece, lvl18ikinciderece, lvl18ucuncuderece;
	public string lvl19birinciderece, lvl19ikinciderece, lvl19ucuncuderece;
	public string lvl20birinciderece, lvl20ikinciderece, lvl20ucuncuderece;
}
