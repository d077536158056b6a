// Stand-in for Google Mobile Ads, not the ad service: no network is asked, an ad fills when its
// ad unit id is set, and showing one prints a line.
using System;

namespace GoogleMobileAds.Api {
    public class AdRequest {
        public class Builder {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top }

    public class InterstitialAd {
        private readonly string adUnitId;
        private bool loaded;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { loaded = !string.IsNullOrEmpty(adUnitId); }

        public bool IsLoaded() { return loaded; }

        // The viewer closes it at once.
        public void Show() {
            Console.WriteLine("Interstitial shown: " + adUnitId);
            loaded = false;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RewardBasedVideoAd {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        private string adUnitId;
        private bool loaded;

        public void LoadAd(AdRequest request, string adUnitId) {
            this.adUnitId = adUnitId;
            loaded = !string.IsNullOrEmpty(adUnitId);
        }

        public bool IsLoaded() { return loaded; }

        /// <summary>
        /// Unlike the real RewardBasedVideoAd, which raises events such as OnAdClosed and
        /// OnAdRewarded when the viewer is done, this stub has no events and gives no reward; it
        /// only prints and clears loaded.
        /// </summary>
        public void Show() {
            Console.WriteLine("Reward video shown: " + adUnitId);
            loaded = false;
        }
    }

    public class BannerView {
        private readonly string adUnitId;
        private readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position) {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) { Print("loaded"); }
        public void Show() { Print("shown"); }
        public void Hide() { Print("hidden"); }
        public void Destroy() { Print("destroyed"); }

        private void Print(string what) { Console.WriteLine("Banner " + what + ": " + adUnitId + " at " + position); }
    }
}
