// Stand-in for the ad SDK's API types that src/GoogleMobileAds lacks. No ad network is reached:
// a request loads the ad at once, Show prints which ad and leaves it unloaded until the next request.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Player.Print($"[ads] interstitial {adUnitId} requested");
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                Player.Print($"[ads] interstitial {adUnitId} shown");
            }
        }

        public void Destroy() => loaded = false;
    }

    public class RewardBasedVideoAd
    {
        private string adUnitId;
        private bool loaded;

        private RewardBasedVideoAd()
        {
        }

        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            loaded = true;
            Player.Print($"[ads] rewarded video {adUnitId} requested");
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                Player.Print($"[ads] rewarded video {adUnitId} shown");
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
