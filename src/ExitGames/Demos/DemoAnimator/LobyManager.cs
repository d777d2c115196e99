/*
 * Holds a connected client in the lobby scene; Start sends clients that are not connected back to
 * "motomp". Whenever another player joins, the master client loads the "lvl_mp" race level through
 * PhotonNetwork. If a player leaves, the master loads "Waiting" instead. Leaving the room or
 * calling Disconnect returns to "menu1", and Escape quits.
 */
using UnityEngine;
using UnityEngine.UI;

using ExitGames.Client.Photon;


#pragma warning disable 1591

namespace ExitGames.Demos.DemoAnimator
{
    public class LobyManager : Photon.PunBehaviour
    {
        public static GameManager Instance;

        #region MonoBehaviour CallBacks

        // Use this for initialization
        void Start()
        {

            if (!PhotonNetwork.connected)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene("motomp");
                return;
            }
        }

        // Update is called once per frame
        void Update()
        {

            if (Input.GetKeyDown(KeyCode.Escape))
            {
                QuitApplication();
            }

        }

        #endregion

        #region Photon Messages

        public override void OnPhotonPlayerConnected(PhotonPlayer other)
        {
            // Only the master client starts the level load, so each join triggers one request.
            if (PhotonNetwork.isMasterClient)
            {
                LoadArena();
            }
        }


        public override void OnPhotonPlayerDisconnected(PhotonPlayer other)
        {
            if (PhotonNetwork.isMasterClient)
            {
                PhotonNetwork.LoadLevel("Waiting");

            }

        }
        /// <summary>
        /// Runs once the LeaveRoom request has completed.
        /// </summary>
        public override void OnLeftRoom()
        {

            UnityEngine.SceneManagement.SceneManager.LoadScene("menu1");
        }




        #endregion

        #region Public Methods
        public void Disconnect()
        {
            PhotonNetwork.Disconnect();
            UnityEngine.SceneManagement.SceneManager.LoadScene("menu1");
        }
        public void LeaveRoom()
        {
            PhotonNetwork.LeaveRoom();
        }

        public void QuitApplication()
        {
            Application.Quit();
        }



        #endregion
        #region Private Methods

        void LoadArena()
        {
            PhotonNetwork.LoadLevel("lvl_mp");

        }


        #endregion
    }
}
