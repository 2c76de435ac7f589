// Stand-in for the game's ad manager; the ad network is not rebuilt. It records whether the large
// banner shows, and none shows once the remove-ads purchase ("ADSUNLOCK") is made.
using UnityEngine;

public class Ads_Manager : MonoBehaviour {

	public static Ads_Manager Instance;

	public bool largeBannerShown;

	void Awake () {
		Instance = this;
	}

	public void ShowAdmob_LargeBanner () {
		largeBannerShown = PlayerPrefs.GetInt ("ADSUNLOCK") != 1;
	}

	public void HideAdmob_LargeBanner () {
		largeBannerShown = false;
	}
}
