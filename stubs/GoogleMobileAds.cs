// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), not the SDK; there is no ad server here.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum Gender { Male }

    public enum AdSize { Banner, MediumRectangle }

    public enum AdPosition { Top, TopLeft, TopRight, BottomLeft, BottomRight }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        // host: whether loads fill; false unless a test sets it.
        public static bool Fill;

        public class Builder
        {
            /// <summary>
            /// These ignore their arguments and Build gives an empty request, unlike the SDK's
            /// builder, which keeps them in the request it builds.
            /// </summary>
            public Builder AddKeyword(string keyword) => this;
            public Builder SetGender(Gender gender) => this;
            public Builder SetBirthday(DateTime birthday) => this;
            public Builder TagForChildDirectedTreatment(bool tag) => this;
            public Builder AddExtra(string key, string value) => this;
            public Builder AddTestDevice(string deviceId) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize size;
        readonly AdPosition position;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
        }

        // A load that does not fill fails on the next step of game time.
        public void LoadAd(AdRequest request)
        {
            if (!AdRequest.Fill)
                Time.Schedule(0f, () => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs()));
        }

        public void Show() => Console.WriteLine("AdMob " + size + " " + adUnitId + " shown at " + position);

        public void Hide() => Console.WriteLine("AdMob " + size + " " + adUnitId + " hidden at " + position);
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        /// <summary>
        /// Settled at once from Fill, unlike the SDK, whose load finishes later.
        /// </summary>
        public void LoadAd(AdRequest request) => loaded = AdRequest.Fill;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded)
                Console.WriteLine("AdMob interstitial " + adUnitId + " shown");
            loaded = false;
        }
    }
}
