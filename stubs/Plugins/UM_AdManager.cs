// Stand-in for the mobile plugin's ad service (UM_AdManager); no ad network is rebuilt. It keeps
// which banner shows and how many interstitials were shown, and says each in one output line.
using System;
using UnityEngine;

public class UM_AdManager
{
	int lastBanner;
	public bool IsInited { get; private set; }
	/// <summary>The id of the banner on screen, 0 for none.</summary>
	public int ShownBanner { get; private set; }
	public int InterstitialsShown { get; private set; }

	public void Init()
	{
		IsInited = true;
		Console.WriteLine("[ads] started");
	}

	public int CreateAdBanner(TextAnchor anchor)
	{
		Console.WriteLine("[ads] banner " + ++lastBanner + " made at " + anchor);
		return lastBanner;
	}

	public void ShowBanner(int id)
	{
		ShownBanner = id;
		Console.WriteLine("[ads] banner " + id + " shown");
	}

	public void HideBanner(int id)
	{
		if (ShownBanner == id)
			ShownBanner = 0;
		Console.WriteLine("[ads] banner " + id + " hidden");
	}

	public void StartInterstitialAd() => Console.WriteLine("[ads] interstitial " + ++InterstitialsShown + " shown");
}
