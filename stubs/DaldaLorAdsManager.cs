// Stand-in for the ad and share services: each call writes a line saying what the service would do.
using UnityEngine;

public enum GameState { LEVEL_FAIL }

public class DaldaLorAdsManager {

	public static readonly DaldaLorAdsManager Instance = new DaldaLorAdsManager();

	public void ShowAd(GameState state) {
		Debug.Log("Ads: would show an ad for " + state);
	}

	public void HideGplus() {
		Debug.Log("Ads: would hide the Google+ button");
	}

	public void RemoveAds() {
		Debug.Log("Ads: would remove the ads");
	}

	public void Share() {
		Debug.Log("Share: would open the share dialog");
	}
}
