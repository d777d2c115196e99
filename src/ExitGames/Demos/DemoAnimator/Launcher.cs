using UnityEngine;


#pragma warning disable 1591

namespace ExitGames.Demos.DemoAnimator
{
    public class Launcher : Photon.PunBehaviour
    {
        #region MonoBehaviour CallBacks

        void Start()
        {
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
