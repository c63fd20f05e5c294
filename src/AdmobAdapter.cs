/*
 * Keeps one persistent ad manager across scenes. It loads a top banner, a set of interstitials
 * keyed by placement and two rewarded videos through the Google Mobile Ads API. Start loads every
 * interstitial and both rewarded videos, then subscribes the reward and close handlers. Each
 * interstitial close handler reloads its own placement, so a fresh ad is ready for the next show.
 * A ShowX method does nothing unless its ad has loaded; for rewarded ads it shows the no-ads popup
 * instead. A reward only sets a flag, and Update then credits 100 coins to GameManager and saves
 * the total in PlayerPrefs.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdmobAdapter : MonoBehaviour
{
    /// <summary>
    /// These two are plain fields, not constants, so they cannot be switch cases in
    /// RequestInterstitial, and passing either to it loads nothing.
    /// </summary>
    private string adUnitIdBanner = "YOUR_BANNER_AD_UNIT_ID", adUnitIdIngame = "YOUR_INGAME_AD_UNIT_ID";
    /// <summary>
    /// These are constants because RequestInterstitial switches on them. Each id has its own
    /// interstitial field and close handler, except the free-coins id, which goes to the rewarded
    /// video.
    /// </summary>
    private const string adUnitIdSettings = "YOUR_SETTINGS_AD_UNIT_ID", adUnitIdStore = "YOUR_STORE_AD_UNIT_ID", adUnitIdQuickChallenge = "YOUR_QUICK_CHALLENGE_AD_UNIT_ID", adUnitIdHitAndScore = "YOUR_HIT_AND_SCORE_AD_UNIT_ID", adUnitIdHitAndScoreRestart = "YOUR_HIT_AND_SCORE_RESTART_AD_UNIT_ID", adUnitIdPlayAndEarnExit = "YOUR_PLAY_AND_EARN_EXIT_AD_UNIT_ID", adUnitIdLearn = "YOUR_LEARN_AD_UNIT_ID", adUnitIdGameExit = "YOUR_GAME_EXIT_AD_UNIT_ID", adUnitIdHitAndScoreSubMenu = "YOUR_HIT_AND_SCORE_SUB_MENU_AD_UNIT_ID", adUnitIdSpinToWin = "YOUR_SPIN_TO_WIN_AD_UNIT_ID", adUnitIdFreeCoins = "YOUR_FREE_COINS_AD_UNIT_ID";
    /// <summary>
    /// Public so other classes can pass these ids to RequestInterstitial; the reward-doubler id
    /// feeds the second rewarded video instead of an interstitial.
    /// </summary>
    public const string adUnitIdPauseMenu = "YOUR_PAUSE_MENU_AD_UNIT_ID", adUnitIdBatsmenExit2Wickets = "YOUR_BATSMEN_EXIT_2_WICKETS_AD_UNIT_ID", adUnitIdGameDecision = "YOUR_GAME_DECISION_AD_UNIT_ID", adUnitIdRewardDoubler = "YOUR_REWARD_DOUBLER_AD_UNIT_ID";
    /// <summary>
    /// Each field is replaced by a new InterstitialAd whenever its placement is requested, so it
    /// always refers to the most recently built ad; all stay null until Start runs.
    /// </summary>
    private InterstitialAd interstitialSettings, interstitialStore, interstitialQuickChallenge, interstitialHitAndScore, interstitialHitAndScoreRestart, interstitialPlayAndEarnExit, interstitialPauseMenu, interstitialLearn, interstitialBatsmenExit2Wickets, interstitialGameDecision, interstitialGameExit, interstitialHitAndScoreSubMenu, interstitialSpinToWin;
    /// <summary>
    /// Assigned by requestRewardingAds and requestRewardingAdsDouble and null before Start, so the
    /// ShowRewarded methods need Start to have run.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo, rewardDoublerVideo;
    /// <summary>
    /// bannerView is created only by RequestBanner, so DestroyMainMenu and ShowMainMenu need that
    /// call first.
    /// </summary>
    private BannerView bannerView, bannerViewIngame;
    public bool isIngameBannerActive;
    public bool isAdDisplayed;

    private static AdmobAdapter sInstance;
    /// <summary>
    /// Falls back to searching the scene when Awake has not yet set the instance, and marks the
    /// found object persistent; returns null if no adapter exists.
    /// </summary>
    public static AdmobAdapter Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType<AdmobAdapter>();

                if (sInstance != null)
                {
                    DontDestroyOnLoad(sInstance.gameObject);
                }
            }

            return sInstance;
        }
    }

    /// <summary>
    /// Expects an instance to exist: with sInstance null, reading its gameObject throws. Clearing
    /// the field lets the next Instance read search the scene again.
    /// </summary>
    public static void DestroyInstance()
    {
        Destroy(sInstance.gameObject);

        sInstance = null;
    }

    /// <summary>
    /// Keeps the first adapter and destroys the GameObject of any later copy, for example one in a
    /// reloaded scene, so a single adapter persists across scene loads.
    /// </summary>
    private void Awake()
    {
        if (sInstance != null && this != sInstance)
        {
            Destroy(gameObject);
        }

        else if (sInstance == null)
        {
            sInstance = this;

            // Passing the component keeps its whole GameObject alive across scene loads.
            DontDestroyOnLoad(this);
        }
    }
    public void RequestBanner()
    {
        // Each call builds a new BannerView at the top of the screen and overwrites the field, so
        // earlier views are no longer reachable through it.
        bannerView = new BannerView(adUnitIdBanner, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }
    private void Start()
    {
        // Every interstitial placement is requested here, so the ShowInterstitial methods have
        // non-null fields to check.
        RequestInterstitial(adUnitIdSettings);
        RequestInterstitial(adUnitIdStore);
        RequestInterstitial(adUnitIdQuickChallenge);
        RequestInterstitial(adUnitIdHitAndScore);
        RequestInterstitial(adUnitIdHitAndScoreRestart);
        RequestInterstitial(adUnitIdPlayAndEarnExit);
        RequestInterstitial(adUnitIdPauseMenu);
        RequestInterstitial(adUnitIdLearn);
        RequestInterstitial(adUnitIdBatsmenExit2Wickets);
        RequestInterstitial(adUnitIdGameDecision);
        RequestInterstitial(adUnitIdGameExit);
        RequestInterstitial(adUnitIdHitAndScoreSubMenu);
        // Both rewarded loads run on the same shared object, one with the free-coins id and one
        // with the doubler id.
        requestRewardingAds();
        requestRewardingAdsDouble();
        RequestInterstitial(adUnitIdSpinToWin);
        // Both reward fields hold the shared RewardBasedVideoAd.Instance. So this one rewarded
        // handler fires for both placements, and the isFreeCoinsAdShown/isDoubleAdShown flags tell
        // which one played.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Because both fields are the same object, each close runs both closed handlers, so both
        // reload calls are made.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardDoublerVideo.OnAdClosed += HandleRewardDoublerVideoClosed;
        // Loads the saved coin total; GetInt gives 0 when the key has never been written, and
        // Update writes it back after each reward.
        GameManager.SharedInstance.Total_Coins = PlayerPrefs.GetInt("Initial_coin");
    }
    public void DestroyMainMenu()
    {
        bannerView.Hide();
    }
    public void ShowMainMenu()
    {
        bannerView.Show();
    }
    /// <summary>
    /// Builds one request, creates a fresh InterstitialAd for the matching placement, loads it and
    /// subscribes its close handler, which calls back here to reload after the ad is dismissed. An
    /// id matching no constant does nothing. Only the settings placement also logs load failures.
    /// </summary>
    public void RequestInterstitial(string adUnitID)
    {
        AdRequest request = new AdRequest.Builder().Build();
        switch (adUnitID)
        {
            case adUnitIdSettings:
                interstitialSettings = new InterstitialAd(adUnitIdSettings);
                interstitialSettings.LoadAd(request);
                interstitialSettings.OnAdFailedToLoad += HandleAdFailedToLoad;
                interstitialSettings.OnAdClosed += HandleOnAdClosedAtSettings;
                break;
            case adUnitIdStore:
                interstitialStore = new InterstitialAd(adUnitIdStore);
                interstitialStore.LoadAd(request);
                interstitialStore.OnAdClosed += HandleOnAdClosedAtStore;
                break;
            case adUnitIdQuickChallenge:
                interstitialQuickChallenge = new InterstitialAd(adUnitIdQuickChallenge);
                interstitialQuickChallenge.LoadAd(request);
                interstitialQuickChallenge.OnAdClosed += HandleOnAdClosedAtQuickChallenge;
                break;
            case adUnitIdHitAndScore:
                interstitialHitAndScore = new InterstitialAd(adUnitIdHitAndScore);
                interstitialHitAndScore.LoadAd(request);
                interstitialHitAndScore.OnAdClosed += HandleOnAdClosedAtHitAndScore;
                break;
            case adUnitIdHitAndScoreRestart:
                interstitialHitAndScoreRestart = new InterstitialAd(adUnitIdHitAndScoreRestart);
                interstitialHitAndScoreRestart.LoadAd(request);
                interstitialHitAndScoreRestart.OnAdClosed += HandleOnAdClosedAtHitAndScoreRestart;
                break;
            case adUnitIdPlayAndEarnExit:
                interstitialPlayAndEarnExit = new InterstitialAd(adUnitIdPlayAndEarnExit);
                interstitialPlayAndEarnExit.LoadAd(request);
                interstitialPlayAndEarnExit.OnAdClosed += HandleOnAdClosedAtPlayAndEarnExit;
                break;
            case adUnitIdPauseMenu:
                interstitialPauseMenu = new InterstitialAd(adUnitIdPauseMenu);
                interstitialPauseMenu.LoadAd(request);
                interstitialPauseMenu.OnAdClosed += HandleOnAdClosedAtPauseMenu;
                break;
            case adUnitIdLearn:
                interstitialLearn = new InterstitialAd(adUnitIdLearn);
                interstitialLearn.LoadAd(request);
                interstitialLearn.OnAdClosed += HandleOnAdClosedAtLearn;
                break;
            case adUnitIdBatsmenExit2Wickets:
                interstitialBatsmenExit2Wickets = new InterstitialAd(adUnitIdBatsmenExit2Wickets);
                interstitialBatsmenExit2Wickets.LoadAd(request);
                interstitialBatsmenExit2Wickets.OnAdClosed += HandleOnAdClosedAtBatsmenExit2Wickets;
                break;
            case adUnitIdGameDecision:
                interstitialGameDecision = new InterstitialAd(adUnitIdGameDecision);
                interstitialGameDecision.LoadAd(request);
                interstitialGameDecision.OnAdClosed += HandleOnAdClosedAtGameDecision;
                break;
            case adUnitIdGameExit:
                interstitialGameExit = new InterstitialAd(adUnitIdGameExit);
                interstitialGameExit.LoadAd(request);
                interstitialGameExit.OnAdClosed += HandleOnAdClosedAtGameExit;
                break;
            case adUnitIdHitAndScoreSubMenu:
                interstitialHitAndScoreSubMenu = new InterstitialAd(adUnitIdHitAndScoreSubMenu);
                interstitialHitAndScoreSubMenu.LoadAd(request);
                interstitialHitAndScoreSubMenu.OnAdClosed += HandleOnAdClosedAtHitAndScoreSubMenu;
                break;
            case adUnitIdSpinToWin:
                interstitialSpinToWin = new InterstitialAd(adUnitIdSpinToWin);
                interstitialSpinToWin.LoadAd(request);
                interstitialSpinToWin.OnAdClosed += HandleOnAdClosedAtSpinToWin;
                break;

        }
    }
    private void requestRewardingAds()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitIdFreeCoins);
    }
    private void requestRewardingAdsDouble()
    {
        rewardDoublerVideo = RewardBasedVideoAd.Instance;
        AdRequest request = new AdRequest.Builder().Build();
        rewardDoublerVideo.LoadAd(request, adUnitIdRewardDoubler);
    }
    /// <summary>
    /// Like every interstitial Show method here, this does nothing when the ad has not loaded yet,
    /// and it needs Start to have created the field first.
    /// </summary>
    public void ShowInterstitialAtSettings()
    {
        if (interstitialSettings.IsLoaded())
        {
            interstitialSettings.Show();
        }
    }
    public void ShowInterstitialAtStore()
    {
        if (interstitialStore.IsLoaded())
        {
            interstitialStore.Show();
        }
    }
    public void ShowInterstitialAtQuickChallenge()
    {
        if (interstitialQuickChallenge.IsLoaded())
        {
            interstitialQuickChallenge.Show();
        }
    }
    public void ShowInterstitialAtHitAndScore()
    {
        if (interstitialHitAndScore.IsLoaded())
        {
            interstitialHitAndScore.Show();
        }
    }
    public void ShowInterstitialHitAndScoreRestart()
    {
        if (interstitialHitAndScoreRestart.IsLoaded())
        {
            interstitialHitAndScoreRestart.Show();
        }
    }
    public void ShowInterstitialPlayAndEarnExit()
    {
        if (interstitialPlayAndEarnExit.IsLoaded())
        {
            interstitialPlayAndEarnExit.Show();
        }
    }
    public void ShowInterstitialAtPauseMenu()
    {
        if (interstitialPauseMenu.IsLoaded())
        {
            interstitialPauseMenu.Show();
        }
    }
    public void ShowInterstitialAtLearn()
    {
        if (interstitialLearn.IsLoaded())
        {
            interstitialLearn.Show();
        }
    }
    public void ShowInterstitialAtBatsmenExit2Wickets()
    {
        if (interstitialBatsmenExit2Wickets.IsLoaded())
        {
            interstitialBatsmenExit2Wickets.Show();
        }
    }
    public void ShowInterstitialAtGameDecision()
    {
        if (interstitialGameDecision.IsLoaded())
        {
            interstitialGameDecision.Show();
        }
    }
    public void ShowInterstitialAtGameExit()
    {
        if (interstitialGameExit.IsLoaded())
        {
            interstitialGameExit.Show();
        }
    }
    /// <summary>
    /// Sets the flag before Show so the shared reward handler credits free coins; with no loaded
    /// video the player sees the no-ads popup instead.
    /// </summary>
    public void ShowRewardedAtFreeCoins()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            isFreeCoinsAdShown = true;
            rewardBasedVideo.Show();
        }
        else
            GameManager.SharedInstance.noAdsPopup();
    }
    /// <summary>
    /// Sets the doubler flag so the shared reward handler also marks the result-screen video as
    /// shown.
    /// </summary>
    public void ShowRewardedAtRewardDoubler()
    {
        if (rewardDoublerVideo.IsLoaded())
        {
            isDoubleAdShown = true;
            rewardDoublerVideo.Show();
        }
        else
            GameManager.SharedInstance.noAdsPopup();
    }
    public void ShowInterstitialAtHitAndScoreSubMenu()
    {
        if (interstitialHitAndScoreSubMenu.IsLoaded())
        {
            interstitialHitAndScoreSubMenu.Show();
        }
    }
    public void ShowInterstitialAtSpinToWin()
    {
        if (interstitialSpinToWin.IsLoaded())
        {
            interstitialSpinToWin.Show();
        }
    }
    /// <summary>
    /// Only logs, so the placement is not re-requested and stays unloaded until RequestInterstitial
    /// is called for it again.
    /// </summary>
    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("HandleFailedToReceiveAd event received with message: " + args.Message);
    }
    /// <summary>
    /// Each close handler reloads only its own placement, replacing the shown ad with a new one.
    /// </summary>
    void HandleOnAdClosedAtSettings(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdSettings);
    }
    void HandleOnAdClosedAtStore(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdStore);
    }
    void HandleOnAdClosedAtQuickChallenge(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdQuickChallenge);
    }
    void HandleOnAdClosedAtHitAndScore(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdHitAndScore);
    }
    void HandleOnAdClosedAtHitAndScoreRestart(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdHitAndScoreRestart);
    }
    void HandleOnAdClosedAtPlayAndEarnExit(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdPlayAndEarnExit);
    }
    void HandleOnAdClosedAtPauseMenu(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdPauseMenu);
    }
    void HandleOnAdClosedAtLearn(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdLearn);
    }
    void HandleOnAdClosedAtBatsmenExit2Wickets(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdBatsmenExit2Wickets);
    }
    void HandleOnAdClosedAtGameDecision(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdGameDecision);
    }
    void HandleOnAdClosedAtGameExit(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdGameExit);
    }
    void HandleOnAdClosedAtHitAndScoreSubMenu(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdHitAndScoreSubMenu);
    }
    void HandleOnAdClosedAtSpinToWin(object sender, EventArgs args)
    {
        RequestInterstitial(adUnitIdSpinToWin);
    }

    /// <summary>
    /// Set just before a rewarded video is shown and cleared by HandleRewardBasedVideoRewarded, so
    /// they record which placement is playing.
    /// </summary>
    public bool isFreeCoinsAdShown;
    public bool isDoubleAdShown;
    /// <summary>
    /// This only raises misUpdateCoins, and Update adds the coins on Unity's main thread. Free
    /// coins are checked first, so if both flags are set, one event clears only the free-coins
    /// flag.
    /// </summary>
    void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        if (isFreeCoinsAdShown)
        {
            isFreeCoinsAdShown = false;
            print("User rewarded with: Free Coins ");
            // Example: a Total_Coins of 250 becomes 350 on the next Update.
            misUpdateCoins = true;
        }
        else if (isDoubleAdShown)
        {
            isDoubleAdShown = false;
            print("User rewarded with: Double Reward ");
            misUpdateCoins = true;
            // The doubler path credits the same 100 coins as free coins; it differs only in
            // marking the result-screen video as shown.
            GameManager.SharedInstance.isResultScreenVideoShown = true;
        }
    }
    /// <summary>
    /// Reloads the free-coins video, and the doubler's close handler, subscribed on the same object
    /// after this one, then issues the doubler load.
    /// </summary>
    void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("User rewarded with: ");
        requestRewardingAds();
    }
    void HandleRewardDoublerVideoRewarded(object sender, Reward args)
    {
        misUpdateCoins = true;
        GameManager.SharedInstance.isResultScreenVideoShown = true;
    }
    void HandleRewardDoublerVideoClosed(object sender, EventArgs args)
    {
        print("User rewarded with: ");
        requestRewardingAdsDouble();
    }
    /// <summary>
    /// Written from the ad callbacks and read in Update.
    /// </summary>
    bool misUpdateCoins = false, misDoubleCoins = false;

    /// <summary>
    /// Credits 100 coins in a frame where the flag is set and saves the new total under the same
    /// key Start reads. Several rewards before one Update still add only 100.
    /// </summary>
    void Update()
    {
        if (misUpdateCoins)
        {
            misUpdateCoins = false;
            GameManager.SharedInstance.Total_Coins += 100;
            PlayerPrefs.SetInt("Initial_coin", GameManager.SharedInstance.Total_Coins);
        }
    }
}
