// Stand-in for the Google Mobile Ads (AdMob) interstitial: shows nothing; a loaded ad is recorded as
// shown. Not the plugin; see README.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class InterstitialAd
    {
        /// <summary>How many interstitials were shown since the last Engine.Reset.</summary>
        public static int ShownCount;

        static InterstitialAd()
        {
            Engine.Resetting += () => ShownCount = 0;
        }

        bool loaded;

        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() { return loaded; }

        /// <summary>Like the real ad, shows only once per load.</summary>
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            ShownCount++;
            Console.WriteLine("[AdMob] interstitial shown");
        }
    }
}
