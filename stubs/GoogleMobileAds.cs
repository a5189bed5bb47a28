// Stand-in for the Google Mobile Ads plugin: there is no ad network here, so each ad logs what it
// is asked and shows nothing.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");
        private readonly string size;

        private AdSize(string size)
        {
            this.size = size;
        }

        public override string ToString()
        {
            return size;
        }
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";
        internal List<string> testDevices;

        public class Builder
        {
            private readonly List<string> testDevices = new List<string>();

            public Builder AddTestDevice(string deviceId)
            {
                testDevices.Add(deviceId);
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest { testDevices = testDevices };
            }
        }
    }

    public class BannerView
    {
        private readonly string adUnitId;
        private readonly AdSize adSize;
        private readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("Ads: banner " + adUnitId + " (" + adSize + ", " + position + ") requested for test devices " + string.Join(", ", request.testDevices));
        }

        public void Show()
        {
            Debug.Log("Ads: banner " + adUnitId + " shown");
        }

        public void Destroy()
        {
            Debug.Log("Ads: banner " + adUnitId + " destroyed");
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
            // The ad counts as loaded as soon as it is asked for, unlike the plugin, where
            // IsLoaded turns true only once the ad has come back from the network.
            loaded = true;
            Debug.Log("Ads: interstitial " + adUnitId + " requested for test devices " + string.Join(", ", request.testDevices));
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Debug.Log("Ads: interstitial " + adUnitId + " shown");
        }

        public void Destroy()
        {
            Debug.Log("Ads: interstitial " + adUnitId + " destroyed");
        }
    }
}
