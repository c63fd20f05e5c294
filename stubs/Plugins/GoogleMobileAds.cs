// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): ads load at once and show nothing.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        private AdRequest() { }

        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public readonly int Width, Height;

        public AdSize(int width, int height) { Width = width; Height = height; }

        public override string ToString() { return Width + "x" + Height; }
    }

    public enum AdPosition { Top }

    /// <summary>What a rewarded video grants; the game itself adds 100 coins per video.</summary>
    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class BannerView
    {
        private readonly string adUnitId;

        public event EventHandler<EventArgs> OnAdLoaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            Debug.Log("BannerView " + adUnitId + " " + adSize + " at " + position);
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("BannerView.LoadAd " + adUnitId);
            if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
        }

        public void Show() { Debug.Log("BannerView.Show " + adUnitId); }

        public void Hide() { Debug.Log("BannerView.Hide " + adUnitId); }
    }

    /// <summary>
    /// Loads at once. Show consumes the loaded ad and closes it at once, as a user dismissing it
    /// would; the next Show needs a new LoadAd.
    /// </summary>
    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        // Interstitials always fill here, so this one is never raised.
#pragma warning disable 67
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
#pragma warning restore 67
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("InterstitialAd.LoadAd " + adUnitId);
            loaded = true;
            if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            Debug.Log("InterstitialAd.Show " + adUnitId);
            if (!loaded) return;
            loaded = false;
            if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// One shared video ad for every placement. Show consumes the loaded video and raises
    /// OnAdRewarded (unless skipped) and then OnAdClosed; the next Show needs a new LoadAd.
    /// </summary>
    public class RewardBasedVideoAd
    {
        private static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();

        public static RewardBasedVideoAd Instance { get { return instance; } }

        /// <summary>Set by tests to have no video available: LoadAd then raises OnAdFailedToLoad.</summary>
        public static bool NoFill;

        /// <summary>Set by tests to have the user close a video before its end: Show then raises OnAdClosed alone.</summary>
        public static bool Skipped;

        private string adUnitId;
        private bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        private RewardBasedVideoAd() { }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Debug.Log("RewardBasedVideoAd.LoadAd " + adUnitId);
            this.adUnitId = adUnitId;
            loaded = !NoFill;
            if (NoFill)
            {
                if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No fill" });
            }
            else if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            Debug.Log("RewardBasedVideoAd.Show " + adUnitId);
            if (!loaded) return;
            loaded = false;
            if (OnAdRewarded != null && !Skipped) OnAdRewarded(this, new Reward { Type = "coins", Amount = 100 });
            if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
        }
    }
}
