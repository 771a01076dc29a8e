/*
 * Initializes the Appodeal SDK when the object wakes. If any of three purchase flags is stored as
 * 1, the component is switched off. Otherwise a wake counter in PlayerPrefs is raised, and an ad
 * is shown once it passes 3.
 */
using UnityEngine;
using AppodealAds.Unity.Api;

public class AdmobBanerInterstitialShow : MonoBehaviour
{
    private string appKey = "YOUR_APPODEAL_APP_KEY";
    int timer;
    int showADs;

    void Awake()
    {
        Appodeal.disableLocationPermissionCheck();
        Appodeal.confirm(2);
        Appodeal.initialize(appKey, 132);

        showADs = PlayerPrefs.GetInt("BuyADsUnlock");

        if (PlayerPrefs.GetInt("BuyADsUnlock") == 1
            || PlayerPrefs.GetInt("BuyAllCarsUnlock") == 1
            || PlayerPrefs.GetInt("BuyAllLevelssUnlock") == 1
            )
        {
            // Disabling the component stops its later Unity callbacks, but the SDK setup above has
            // already run.
            GetComponent<AdmobBanerInterstitialShow>().enabled = false;
        }
        else
        {
            PlayerPrefs.SetInt("AdsShow", PlayerPrefs.GetInt("AdsShow", 0) + 1);
            if (PlayerPrefs.GetInt("AdsShow") > 3)
            {
                Appodeal.show(128);
                // The counter goes 1, 2, 3, 4 over the first four wakes, so the first ad comes on
                // the fourth. Resetting to 1 rather than 0 makes later ads come every third wake
                // (2, 3, 4).
                PlayerPrefs.SetInt("AdsShow", 1);

            }
        }
    }
    void Start()
    {
    }
    void FixedUpdate()
    {
    }
}
