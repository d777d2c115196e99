using UnityEngine;


#pragma warning disable 1591

namespace ExitGames.Demos.DemoAnimator
{
	public class playMan : Photon.MonoBehaviour
	{
		public static GameObject LocalPlayerInstance;

		void Awake()
		{
			if (photonView.isMine)
			{
				playMan.LocalPlayerInstance = this.gameObject;
			}
		}
	}
}
