/*
 * Checks the first-start defaults and the ad logic, which run as the main-menu objects are
 * created; the asserts follow creation directly, with no frame advanced. Ad requests are read from
 * AndroidAppodealClient.Asked, the list of calls made to the ad client.
 */
using System.Linq;
using AppodealAds.Unity.Android;
using UnityEngine;
using Xunit;

public class StartupTests : GameTest
{
	[Fact]
	public void FirstStartWritesDefaultsOnlyForMissingKeys()
	{
		// A saved CarNum is kept while missing keys get defaults. Quality is reset to 0 only on
		// this first run: the second run, with keys already present, leaves level 2.
		QualitySettings.SetQualityLevel(2);
		PlayerPrefs.SetInt("CarNum", 4);
		Obj("Check", null, typeof(MainMenuPlayerPrefCheck));

		Assert.Equal(4, PlayerPrefs.GetInt("CarNum"));
		Assert.Equal(1, PlayerPrefs.GetInt("ControlType"));
		Assert.Equal(1, PlayerPrefs.GetInt("AutoTransmission"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Sensitivity"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("SoundEffectsVolume"));
		Assert.Equal(0, QualitySettings.GetQualityLevel());

		PlayerPrefs.SetInt("ControlType", 3);
		QualitySettings.SetQualityLevel(2);
		Obj("Check again", null, typeof(MainMenuPlayerPrefCheck));
		Assert.Equal(3, PlayerPrefs.GetInt("ControlType"));
		Assert.Equal(2, QualitySettings.GetQualityLevel());
	}

	/// <summary>
	/// Each launch creates a fresh ad object, as happens on starting the app.
	/// </summary>
	static void Launch() { Obj("Ads", null, typeof(AdmobBanerInterstitialShow)); }

	[Fact]
	public void AnAdShowsOnTheFourthLaunchAndEveryThirdAfter()
	{
		var shownAt = new System.Collections.Generic.List<int>();
		// Each launch is compared with the count of "show 128" requests before it. Launches 1 to
		// 10 show on 4, 7 and 10: first after three launches, then every third.
		for (int launch = 1; launch <= 10; launch++)
		{
			int before = AndroidAppodealClient.Asked.Count(a => a == "show 128");
			Launch();
			if (AndroidAppodealClient.Asked.Count(a => a == "show 128") > before) shownAt.Add(launch);
		}
		Assert.Equal(new[] { 4, 7, 10 }, shownAt);
		Assert.Equal("initialize 132", AndroidAppodealClient.Asked[2]);
	}

	[Theory]
	[InlineData("BuyADsUnlock")]
	[InlineData("BuyAllCarsUnlock")]
	[InlineData("BuyAllLevelssUnlock")]
	public void APurchaseStopsTheAds(string purchase)
	{
		// Any one of the three purchase keys, saved as 1, disables the ad object and stops it
		// counting launches in "AdsShow".
		PlayerPrefs.SetInt(purchase, 1);
		for (int launch = 1; launch <= 5; launch++) Launch();

		Assert.DoesNotContain("show 128", AndroidAppodealClient.Asked);
		Assert.False(Object.FindObjectOfType<AdmobBanerInterstitialShow>().enabled);
		Assert.False(PlayerPrefs.HasKey("AdsShow"));
	}
}
