/*
 * Supplies the ads client through a static factory method that always builds the Android
 * implementation, whatever the platform.
 */
using UnityEngine;

namespace AppodealAds.Unity
{
	internal class AppodealAdsClientFactory
	{

		public AppodealAdsClientFactory ()
		{
		}

		internal static AppodealAds.Unity.Common.IAppodealAdsClient GetAppodealAdsClient ()
		{
			return new AppodealAds.Unity.Android.AndroidAppodealClient ();
		}

	}

}
