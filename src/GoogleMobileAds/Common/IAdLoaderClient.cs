/*
 * Declares an ad loader that takes an AdRequest and reports, through events, either a failure or a
 * loaded custom native template.
 */
using System;

using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	internal interface IAdLoaderClient
	{
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
		void LoadAd(AdRequest request);
	}
}
