/*
 * Builds AdManager with Unity.Start, which sets fields from Name=value strings and runs Awake and
 * Start, then judges its calls by the lines the stubs print into this test's StringWriter. The
 * constructor resets the static state kept between tests.
 */
using System;
using System.IO;
using UnityEngine.Advertisements;
using Xunit;

// One class, so that the tests, which share AdManager's static state, do not run at once.
public class AdManagerTests {
    private const string UnityGameID = "UnityGameID=1234567";
    private const string UnityVideo = "Unity Ads video shown";
    private readonly StringWriter output = new StringWriter();

    public AdManagerTests() {
        Console.SetOut(output);
        AdManager.Unitykliked = false;
        Advertisement.viewerResult = ShowResult.Finished;
    }

    /// <summary>
    /// Splitting gives one piece more than the line occurs: "aXbX" split on "X" gives "a", "b", "",
    /// so 2.
    /// </summary>
    private int Count(string line) { return output.ToString().Split(line).Length - 1; }

    /// <summary>
    /// Console.WriteLine ends each line with Environment.NewLine, so the lines must appear next to
    /// each other, in this order.
    /// </summary>
    private void AssertPrinted(params string[] lines) { Assert.Contains(string.Join(Environment.NewLine, lines), output.ToString()); }

    [Fact]
    public void StartSetsInstanceAndMoments() {
        AdManager adManager = Unity.Start("AdmobGameOver=true", "AdmobGamePause=false");

        Assert.Same(adManager, AdManager.Instance);
        Assert.True(AdManager.getEvent(AdManager.gameAct.Game_Over));
        Assert.False(AdManager.getEvent(AdManager.gameAct.Game_Pause));
    }

    [Fact]
    public void InterstitialShowsAndReloadsOrFallsBackToUnityAds() {
        // Skipped, unlike Finished, lets later Unity Ads videos play, so the 40 calls can show
        // both kinds.
        Advertisement.viewerResult = ShowResult.Skipped;
        AdManager adManager = Unity.Start(UnityGameID, "InterstitialAdUnitAd=interstitial");
        for (int i = 0; i < 40; i++) {
            adManager.showInterstitialAd();
        }
        AssertPrinted("Interstitial shown: interstitial", "HandleAdClosed event received", "Interes Ad Loaded");
        Assert.Contains(UnityVideo, output.ToString());

        output.GetStringBuilder().Clear();
        // With no interstitial id the stub never fills, so each call is expected to fall back to a
        // video.
        adManager = Unity.Start(UnityGameID);
        for (int i = 0; i < 40; i++) {
            adManager.showInterstitialAd();
        }
        Assert.Equal(40, Count(UnityVideo));
    }

    [Fact]
    public void UnityAdsStopAfterFinishedAndGoOnAfterSkipped() {
        AdManager adManager = Unity.Start(UnityGameID);
        // After a Finished video the next call shows none.
        adManager.showUnityAds();
        adManager.showUnityAds();
        Assert.Equal(1, Count(UnityVideo));

        AdManager.Unitykliked = false;
        // Cleared and Skipped, both calls show: 1 + 2 = 3.
        Advertisement.viewerResult = ShowResult.Skipped;
        adManager.showUnityAds();
        adManager.showUnityAds();
        Assert.Equal(3, Count(UnityVideo));

        // No game id, so the stub is never ready.
        Unity.Start().showUnityAds();
        Assert.Equal(3, Count(UnityVideo));
    }

    [Fact]
    public void RewardVideoShowsOnceAfterLoading() {
        AdManager adManager = Unity.Start("RewardVideoAdUnitID=reward");
        // Before loading nothing fills, and Show clears loaded, so only one call prints.
        adManager.showVideoAd();
        adManager.loadVideoAd();
        adManager.showVideoAd();
        adManager.showVideoAd();
        Assert.Equal(1, Count("Reward video shown: reward"));
    }

    [Fact]
    public void BannerLoadedAtTopIsHiddenShownAndDestroyed() {
        AdManager adManager = Unity.Start("BannerAdUnityID=banner");
        adManager.HideBannerAd();
        adManager.ShowBannerAd();
        adManager.destroyBannerAd();
        AssertPrinted("Banner loaded: banner at Top", "Banner hidden: banner at Top", "Banner shown: banner at Top",
            "Banner destroyed: banner at Top");
    }
}
