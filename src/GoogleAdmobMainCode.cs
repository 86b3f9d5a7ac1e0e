/*
 * Initializes the ad manager on Start, then requests a banner and an interstitial. Static methods
 * let other scenes show interstitials or hide the banner. Awake caches the "quangcao" pref, and
 * any nonzero value suppresses both kinds of ad.
 */
using UnityEngine;

public class GoogleAdmobMainCode  : MonoBehaviour {
	public static int _adID=0;
	void Start()
	{
		if(!(SA_Singleton<UM_AdManager>.instance.IsInited)) {
			SA_Singleton<UM_AdManager>.instance.Init();
		}

		Quangcao_Banner();
		Quangcao_Interstitial();
	}

	public static int _quangcaonum=0;
	// Use this for initialization
	void Awake () {
		_quangcaonum=PlayerPrefs.GetInt("quangcao");
		}

	public static void Quangcao_Interstitial()
	{
		if (_quangcaonum==0)
		{
			SA_Singleton<UM_AdManager>.instance.StartInterstitialAd();

		}
		
	}
	public static void Quangcao_Banner()
	{
		// _adID is static and only set on creation, so later calls in the same run do not create a
		// second banner.
		if (_quangcaonum==0&&_adID<=0)
		{
			_adID = SA_Singleton<UM_AdManager>.instance.CreateAdBanner(TextAnchor.UpperCenter);	
			SA_Singleton<UM_AdManager>.instance.ShowBanner(_adID);

		}
	}
	public static void Quangcao_OffBanner()
	{
		SA_Singleton<UM_AdManager>.instance.HideBanner(_adID);
	}

}
