/*
 * Starts the Google Mobile Ads SDK on Android through one shared client. Initialize uses JNI to
 * fetch the current Unity activity and passes it, with the app id, to the Java
 * MobileAds.initialize method.
 */
using GoogleMobileAds.Common;
using UnityEngine.UI;
using UnityEngine;

namespace GoogleMobileAds.Android
{
    public class MobileAdsClient : IMobileAdsClient
    {
        private MobileAdsClient()
        {
        }

        public static MobileAdsClient Instance
        {
            get
            {
                return instance;
            }
        }

        public void Initialize(string appId)
        {
            AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            // The SDK call needs an Android Context, so the running activity is read from
            // UnityPlayer's static currentActivity field.
            AndroidJavaObject activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaClass mobileAdsClass =
                new AndroidJavaClass("com.google.android.gms.ads.MobileAds");
            mobileAdsClass.CallStatic("initialize", activity, appId);
        }

        /// <summary>
        /// The constructor is private, so this eagerly created object is the only instance that
        /// Instance can return.
        /// </summary>
        private static MobileAdsClient instance = new MobileAdsClient();
    }
}
