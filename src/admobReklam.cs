using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class admobReklam : MonoBehaviour {

	public static admobReklam instance;

	public InterstitialAd interstitial;
	private RewardBasedVideoAd rewardBasedVideo;

	private string interstitialId = "INTERSTITIAL_AD_UNIT_ID";
	private string rewardedId = "REWARDED_AD_UNIT_ID";

	void Awake () {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);

			rewardBasedVideo = RewardBasedVideoAd.Instance;
			rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
			rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

			RequestInterstitial ();
			RequestRewardBasedVideo ();
		} else if (instance != this) {
			Destroy (gameObject);
		}
	}

	void RequestInterstitial () {
		interstitial = new InterstitialAd (interstitialId);
		interstitial.OnAdClosed += HandleInterstitialClosed;
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void RequestRewardBasedVideo () {
		rewardBasedVideo.LoadAd (new AdRequest.Builder ().Build (), rewardedId);
	}

	public void ShowInterstitial () {
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}

	public void ShowRewardBasedVideo () {
		if (rewardBasedVideo.IsLoaded ()) {
			rewardBasedVideo.Show ();
		}
	}

	void HandleInterstitialClosed (object sender, EventArgs args) {
		RequestInterstitial ();
	}

	void HandleRewardBasedVideoRewarded (object sender, Reward args) {
		playerPrefsDegerleri.control.isRewardedWatch = true;
	}

	void HandleRewardBasedVideoClosed (object sender, EventArgs args) {
		RequestRewardBasedVideo ();
	}
}
