// Stand-in for the ad SDK's API types that src/GoogleMobileAds lacks. No ad network is reached:
// a request loads the ad at once while the network is reachable, Show prints which ad and leaves it
// unloaded until the next request; a shown video rewards when watched to its end, then closes.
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
            loaded = Online();
            Player.Print($"[ads] interstitial {adUnitId} requested{(loaded ? "" : ": no network")}");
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

        internal static bool Online() => Application.internetReachability != NetworkReachability.NotReachable;
    }

    public class RewardBasedVideoAd
    {
        private string adUnitId;
        private bool loaded;

        private RewardBasedVideoAd()
        {
        }

        /// <summary>Shared by the app; each start of the player is a new app, with a new one.</summary>
        public static RewardBasedVideoAd Instance { get; private set; } = new RewardBasedVideoAd();

        /// <summary>Whether the player watches a shown video to its end; a test may set it false.</summary>
        public bool WatchedToEnd { get; set; } = true;

        public event EventHandler<Reward> OnAdRewarded;

        public event EventHandler<EventArgs> OnAdClosed;

        internal static void Restart() => Instance = new RewardBasedVideoAd();

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            loaded = InterstitialAd.Online();
            Player.Print($"[ads] rewarded video {adUnitId} requested{(loaded ? "" : ": no network")}");
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                Player.Print($"[ads] rewarded video {adUnitId} shown{(WatchedToEnd ? "" : ", closed before its end")}");
                if (WatchedToEnd)
                {
                    OnAdRewarded?.Invoke(this, new Reward());
                }
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class Reward : EventArgs
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
