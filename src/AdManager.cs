/*
 * Shows ads from Google Mobile Ads (interstitial, rewarded video and a top banner) and from Unity
 * Ads. Awake builds the interstitial, takes the shared rewarded-video object and starts loading
 * the interstitial, Unity Ads and the banner. Start publishes Instance, copies the inspector Admob
 * flags into statics for getEvent and keeps the object across scene loads. showInterstitialAd
 * chooses between the AdMob interstitial and Unity Ads, and the close and result callbacks load
 * the next ad.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour{
    public string packageIdShare;
    public string appNameShare;
    public string RewardVideoAdUnitID;
    public string BannerAdUnityID;
    public string InterstitialAdUnitAd;

    [SerializeField] private string UnityGameID;

    private InterstitialAd interstitialAd;

    private RewardBasedVideoAd rewardVideoAd;
    /// <summary>
    /// Static, so every AdManager shares one banner; Hide, Show and destroy act on the most
    /// recently loaded one and throw a NullReferenceException if none was loaded.
    /// </summary>
    private static BannerView BannerAd = null;

    private int jmlRoll = 0;
    
    /// <summary>
    /// Set true after a finished or failed Unity show and false after a skip; while true,
    /// showUnityAds shows nothing.
    /// </summary>
    public static bool Unitykliked=false;
    
    public enum gameAct { 
        Game_Over,
        Game_Retry,
        Game_Pause,
        Game_Start
    } 

    public bool AdmobGameOver;
    public bool AdmobGameStart;
    public bool AdmobGameRetry;
    public bool AdmobGamePause;

    public bool UnityGameOver;
    public bool UnityGameStart;
    public bool UnityGameRetry;

    /// <summary>
    /// Static copies let the static getEvent read inspector values; they are filled in Start, so
    /// before that every event reads false.
    /// </summary>
    private static bool AdmGameOver;
    private static bool AdmGameStart;
    private static bool AdmGameRetry;
    private static bool AdmGamePause;

    public static AdManager Instance { get; set; }

    void Awake()
    {
        interstitialAd = new InterstitialAd(InterstitialAdUnitAd);
        rewardVideoAd = RewardBasedVideoAd.Instance;

        loadInterstitialAd();
        loadUnityAds();
        LoadBannerAd();
    }

    void Start()
    {
        // Assigned in Start rather than Awake, so other scripts' Awake methods still see the old
        // value.
        Instance =this;

        AdmGameOver = AdmobGameOver;
        AdmGamePause = AdmobGamePause;
        AdmGameRetry = AdmobGameRetry;
        AdmGameStart = AdmobGameStart;

        jmlRoll = PlayerPrefs.GetInt("rol",0);

        DontDestroyOnLoad(gameObject);
    }

    public static bool getEvent(gameAct myAct) 
    {
        switch (myAct) 
        { 
            case gameAct.Game_Over :
                return AdmGameOver; 
            case gameAct.Game_Pause :
                return AdmGamePause;
            case gameAct.Game_Retry :
                return AdmGameRetry;
            case gameAct.Game_Start :
                return AdmGameStart;
        }
        // Reached only for an enum value outside the four named cases.
        return false;
     }


    /* 
     * 
     *  UNITY
     * 
     */

    public void showUnityAds() {
        Debug.Log("Uniti Show ->" +Advertisement.IsReady()+" : "+ Advertisement.IsReady(UnityGameID));
        // The no-argument IsReady checks the default placement; UnityGameID is only logged here.
        if (Advertisement.IsReady() && !Unitykliked)
        {
            Debug.Log("Uniti Ready Show");
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show(options);
        }
    }

    public void loadUnityAds() {
        Debug.Log("Uniti Load");
        
        if (Advertisement.isInitialized)
        {
            Debug.Log("Game ID: Loaded");
        }

        // Runs on every load, including after each show result, with test mode off.
        Advertisement.Initialize(UnityGameID, false);
    }
    /* 
     * 
     *  ADMOB
     * 
     */

    public void loadInterstitialAd()
    {
        Debug.Log("Interes Ad Loaded");
        AdRequest request = new AdRequest.Builder().Build();
        // Removing before adding keeps a single HandleAdClosed subscription, although this method
        // runs again after each close.
        interstitialAd.OnAdClosed -= HandleAdClosed;
        interstitialAd.OnAdClosed += HandleAdClosed;
        interstitialAd.LoadAd(request);

    }

    public void showInterstitialAd()
    {
        // Range(0,10) yields 0 to 9; the five even values try AdMob first, so a roll of 3 goes
        // straight to Unity Ads.
        if(Random.Range(0,10)%2==0)
        {
            Debug.Log("Interes Ad Show");
            if (interstitialAd.IsLoaded())
            {
                interstitialAd.Show();
            }
            else {
                // Fallback when the interstitial has not finished loading.
                showUnityAds();
            }
        }
        else
        {
            showUnityAds();
        }
    }

    public void loadVideoAd()
    {
        AdRequest request = new AdRequest.Builder().Build();
        // Not called from Awake, so showVideoAd does nothing until this has been called and the ad
        // has loaded.
        rewardVideoAd.LoadAd(request, RewardVideoAdUnitID);
    }

    public void showVideoAd()
    {
        if (rewardVideoAd.IsLoaded())
        {
            rewardVideoAd.Show();
        }
    }

    public void LoadBannerAd()
    {
        Debug.Log("Baner Ad Loaded");
        AdRequest request = new AdRequest.Builder().Build();
        // Replaces the shared static reference with a new top-positioned banner.
        BannerAd = 
            new BannerView(BannerAdUnityID, AdSize.Banner, AdPosition.Top);
        BannerAd.LoadAd(request);
    }
    public void HideBannerAd()
    {
        BannerAd.Hide();
    }

    public void ShowBannerAd()
    {
        BannerAd.Show();
    }

    public void destroyBannerAd()
    {
        BannerAd.Destroy();
    }

    // START Unity Result Callback
    private void HandleShowResult(ShowResult result) {
        // Finished and Failed both set the flag, Skipped clears it, and any other result leaves it
        // unchanged.
        if (result == ShowResult.Finished) {
            Debug.Log("Video completed - Offer a reward to the player");
            Unitykliked = true;
        } else if (result == ShowResult.Skipped) {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");
            Unitykliked = false;
        }else if (result == ShowResult.Failed) {
            Debug.LogError("Video failed to show");
            Unitykliked = true;
        }
        // Initializes Unity Ads again after every result.
        loadUnityAds();
    }

    // END Unity Result Callback


    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        Debug.Log("HandleAdClosed event received");
        // Requests a fresh interstitial so the next showInterstitialAd can find one loaded.
        loadInterstitialAd();
    }


   
}
