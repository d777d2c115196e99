using UnityEngine;


#pragma warning disable 1591

namespace ExitGames.Demos.DemoAnimator
{
    public class Launcher : Photon.PunBehaviour
    {
        #region MonoBehaviour CallBacks

        // A player back from a room he left (LobyManager.LeaveRoom) is still connected.
        void Start()
        {
            PhotonNetwork.automaticallySyncScene = true; // the master's LoadLevel takes the room along
            if (PhotonNetwork.connected)
                PhotonNetwork.JoinRandomRoom();
            else
                PhotonNetwork.ConnectUsingSettings("1");
        }

        #endregion

        #region Photon Messages

        public override void OnConnectedToMaster()
        {
            PhotonNetwork.JoinRandomRoom();
        }

        public override void OnPhotonRandomJoinFailed(object[] codeAndMsg)
        {
            PhotonNetwork.CreateRoom(null);
        }

        public override void OnJoinedRoom()
        {
            PhotonNetwork.LoadLevel("Waiting");
        }

        #endregion
    }
}
