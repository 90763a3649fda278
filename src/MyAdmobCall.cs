using UnityEngine;

public class MyAdmobCall : MonoBehaviour {
	/// <summary>
	/// Per instance, so a freshly loaded copy of this component requests again.
	/// </summary>
	private bool requested;

	// Use this for initialization
	void Start () {
		if (!requested)
		{
			// Create and request a banner ad.
			AdMobPlugin.CreateBannerView ("YOUR_ADMOB_AD_UNIT_ID", AdMobPlugin.AdSize.Banner, false);
			// Requested only after the banner view above exists.
			AdMobPlugin.RequestBannerAd(false);
			requested = true;
		}
	}
}
