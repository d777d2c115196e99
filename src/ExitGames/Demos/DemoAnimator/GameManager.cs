/*
 * Runs the multiplayer race scene. It spawns the local player's chosen bike over the network,
 * publishes a shared start time as a room property, and turns that time into a countdown that
 * starts the baslangic_MP component. The master client writes the start time once
 * PhotonNetwork.time is valid. Every client reads it back in OnPhotonCustomRoomPropertiesChanged,
 * and Update compares it with the network clock until it finds the countdown step to start from.
 * When a player leaves, the master client disconnects and loads the "disconnect" scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using ExitGames.Client.Photon;
using Hashtable = ExitGames.Client.Photon.Hashtable;


#pragma warning disable 1591

namespace ExitGames.Demos.DemoAnimator
{
	public class GameManager : Photon.PunBehaviour
	{
		public static GameManager Instance;
		public Transform startingPoint;

		[Tooltip("The prefab to use for representing the player")]
		public GameObject[] Motor;

        public baslangic_MP baslangic;


        public double elapsedTime;

		public double timer;

		public double StartTime;
		private bool startRoundWhenTimeIsSynced = false;
		private const string StartTimeKey = "st";

		public double SecondsToStart = 10;
		private bool timeset = false;

		#region MonoBehaviour CallBacks

		private GameObject instance;

		// Use this for initialization
		void Start () {
			Instance = this;
		

			if (!PhotonNetwork.connected)
			{
				UnityEngine.SceneManagement.SceneManager.LoadScene("motomp");
				return;
			}

			// The prefab index comes from the saved "secilenMotorInt" preference. The master
			// spawns at the starting point and other clients 2 units to the side, both 1 unit up
			// and turned 180 degrees.
			if (Motor[PlayerPrefs.GetInt("secilenMotorInt")].name == null)
			{
			}
			else
			{

				if (playMan.LocalPlayerInstance == null)
				{
                    if (PhotonNetwork.isMasterClient == true)
                    {
                        StartRoundNow();
						PhotonNetwork.Instantiate(Motor[PlayerPrefs.GetInt("secilenMotorInt")].name, startingPoint.position + new Vector3(0f, 1f, 0f), Quaternion.Euler(0f, 180f, 0f), 0);
                    }
                   
					if (PhotonNetwork.isMasterClient == false)
					{
						
						PhotonNetwork.Instantiate(Motor[PlayerPrefs.GetInt("secilenMotorInt")].name, startingPoint.position + new Vector3(2f, 1f, 0f), Quaternion.Euler(0f, 180f, 0f), 0);
					}
				}
			

			}

		}

		void StartRoundNow()
		{
			// Until the network clock is synced its value stays near zero, so the flag makes
			// Update retry this call until a real time can be stored.
			if (PhotonNetwork.time < 0.0001f)
			{
				startRoundWhenTimeIsSynced = true;
				return;
			}
			startRoundWhenTimeIsSynced = false;

			Hashtable timeProp = new Hashtable();
			timeProp[StartTimeKey] = PhotonNetwork.time;
			PhotonNetwork.room.SetCustomProperties(timeProp);
		}

        public void OnPhotonCustomRoomPropertiesChanged(Hashtable propertiesThatChanged)
        {
            if (propertiesThatChanged.ContainsKey(StartTimeKey))
            {
                StartTime = (double)propertiesThatChanged[StartTimeKey];
            }
        }
        // Update is called once per frame
        void Update () {

			if (startRoundWhenTimeIsSynced)
			{
				StartRoundNow();
			}


			// timer holds the seconds still left of SecondsToStart. It is floored at 0.2 so a
			// client that arrives late still matches step 0.
			if (StartTime != 0 && timeset == false) {
                elapsedTime = PhotonNetwork.time - StartTime;

                timer = SecondsToStart - elapsedTime;

                if (elapsedTime < 0) {
                    elapsedTime = 0;
                    StartTime = 0;
                }

                if (timer < 0.2) {
                    timer = 0.2;
                }
			}


			if (timeset == false && StartTime != 0) {

                for (int i = 5; i >= 0; i--) {
                    // Picks the first step, counting down from 5, that lies within 0.2 s of timer
                    // and hands it to baslangic. For example, with SecondsToStart 10, 5.1 s
                    // elapsed gives timer 4.9, which matches 5. With 2 s elapsed, timer is 8 and
                    // nothing matches until it falls.
                    if (i - timer >= 0 && i - timer <= 0.2 || i - timer <= 0 && timer - i <= 0.2) {
                            
                        timeset = true;

                        baslangic.Basla = true;
						baslangic.a = i;

                        return;
                    }
                }
            }


			if(Input.GetKeyDown(KeyCode.Escape))
			{
				QuitApplication();
			}



        }

        #endregion

        #region Photon Messages

        public override void OnPhotonPlayerConnected(PhotonPlayer other)
		{
		}


		public override void OnPhotonPlayerDisconnected(PhotonPlayer other)
        {
			if (PhotonNetwork.isMasterClient)
			{
				PhotonNetwork.Disconnect();
				UnityEngine.SceneManagement.SceneManager.LoadScene("disconnect");

			}

		}
        public override void OnLeftRoom()
        {  
		}




        #endregion

        #region Public Methods

        public void LeaveRoom()
		{
			PhotonNetwork.LeaveRoom();
		}

		public void Disconnect()
		{
			PhotonNetwork.Disconnect ();

            UnityEngine.SceneManagement.SceneManager.LoadScene("leveller_son/menu1");

            UnityEngine.Time.timeScale = 1f;
            AudioListener.volume = 1f;
        }

		public void QuitApplication()
		{
			Application.Quit();
		}



		#endregion

	}
}
