// Stand-in for the Appodeal ad SDK (not its code). It shows no ad: the client keeps what it was
// asked, in order, for the tests to read.
using System.Collections.Generic;

namespace AppodealAds.Unity.Common
{
	public interface IAppodealAdsClient
	{
		void disableLocationPermissionCheck();
		void confirm(int adTypes);
		void initialize(string appKey, int adTypes);
		bool show(int adTypes);
	}
}

namespace AppodealAds.Unity.Android
{
	public class AndroidAppodealClient : AppodealAds.Unity.Common.IAppodealAdsClient
	{
		public static readonly List<string> Asked = new List<string>();
		public void disableLocationPermissionCheck() { Asked.Add("disableLocationPermissionCheck"); }
		public void confirm(int adTypes) { Asked.Add("confirm " + adTypes); }
		public void initialize(string appKey, int adTypes) { Asked.Add("initialize " + adTypes); }
		/// <summary>
		/// Records the request and returns false without showing anything; the real SDK's show
		/// displays an ad when one is loaded.
		/// </summary>
		public bool show(int adTypes) { Asked.Add("show " + adTypes); return false; }
	}
}

namespace AppodealAds.Unity.Api
{
	public class Appodeal
	{
		static AppodealAds.Unity.Common.IAppodealAdsClient client;
		static AppodealAds.Unity.Common.IAppodealAdsClient getInstance()
		{
			return client ?? (client = AppodealAdsClientFactory.GetAppodealAdsClient());
		}
		public static void disableLocationPermissionCheck() { getInstance().disableLocationPermissionCheck(); }
		public static void confirm(int adTypes) { getInstance().confirm(adTypes); }
		public static void initialize(string appKey, int adTypes) { getInstance().initialize(appKey, adTypes); }
		public static bool show(int adTypes) { return getInstance().show(adTypes); }
	}
}
