/*
 * Drives the main menu through the shared Game harness: clicks named buttons, swipes and taps,
 * then checks the game state, popups, the rendered Screen text and the saved PlayerPrefs. Every
 * test starts from StartAtMainMenu, where the balance is 4000 coins unless SetCoins changes it.
 * SetCoins, OpenStoreAt and BuyWithCoins are shared store and balance steps that the tests
 * combine. Tests can switch on static hooks such as InternetReachabilityVerifier.TestStatus or
 * RewardBasedVideoAd.NoFill before starting, and Dispose puts them back after each test.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using JetFuel.GooglePlayGameServices;
using UnityEngine;
using Xunit;

public class MenuTests : Game, IDisposable
{
	static GameManager GM { get { return GameManager.SharedInstance; } }

	/// <summary>
	/// xUnit calls this after every test on its own instance, so static hooks and menu state set by
	/// one test cannot leak into the next.
	/// </summary>
	public void Dispose()
	{
		InternetReachabilityVerifier.TestStatus = null;
		RewardBasedVideoAd.NoFill = false;
		GameManager.currentPopUp = POP_TYPE.NONE;
		SwipeScrollableObjects.currentSelectedOption = 0;
	}

	/// <summary>
	/// Writes both the saved balance and the live GameManager balance so they agree, because the
	/// tests assert on both.
	/// </summary>
	static void SetCoins(int coins)
	{
		PlayerPrefs.SetInt("Initial_coin", coins);
		GM.Total_Coins = coins;
	}

	// Opens the store on the item the swipes reach: 0 Bat1, 1 power-up pack, 2 Bat2.
	static void OpenStoreAt(int item)
	{
		// Reset first because the selection is static and survives a store visit: StoreRefuses
		// opens at item 1, goes back, then opens at 0, which only lands on Bat1 because of this
		// reset.
		SwipeScrollableObjects.currentSelectedOption = 0;
		Click("BTN_STORE_NORMAL");
		// A drag from x 700 to x 200 is a right-to-left swipe that moves one item forward; the
		// assert then checks that each swipe moved exactly one step.
		for (int i = 0; i < item; i++) Player.Drag(700, 300, 200, 300);
		Assert.Equal(item, SwipeScrollableObjects.currentSelectedOption);
	}

	/// <summary>
	/// Purchases with coins go through a confirmation popup, so this checks that the prompt appears
	/// before pressing Yes.
	/// </summary>
	static void BuyWithCoins()
	{
		Click("BTN_STORE_PURCHASE_NORMAL");
		Assert.Contains("Are You Sure You Want To Purchase", Screen);
		Click("BTN_YES_NORMAL");
	}

	[Fact]
	public void AboutUsOpensItsLinksAndBackReturnsToTheMenu()
	{
		StartAtMainMenu();
		Click("BTN_ABOUT_US_NORMAL");
		Assert.Equal(GAME_STATE.ABOUT_US, GameStates.currentState);
		Assert.Contains("Version : 1.0", Screen);
		Click("BTN_BACK_NORMAL");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
	}

	[Fact]
	public void HelpPagesTurnBySwipeWithinTheirCountAndCloseToTheMenu()
	{
		StartAtMainMenu();
		Click("BTN_HELP_NORMAL");
		Assert.Equal(GAME_STATE.HELP, GameStates.currentState);
		Click("BTN_HELP_BAT_NORMAL");
		Assert.Equal(8, ImageDisplay.SharedInstance.totalScreens);
		Assert.Contains("TEX_HELP_BATTING_PAGE_1", Screen);
		// Swiping forward one page, then back twice, ends on index 0: the extra back swipe past
		// the first page stays on the first page.
		Player.Drag(700, 300, 200, 300);
		Assert.Contains("TEX_HELP_BATTING_PAGE_2", Screen);
		Player.Drag(200, 300, 700, 300);
		Player.Drag(200, 300, 700, 300);
		Assert.Equal(0, ImageDisplay.SharedInstance.currentScreen);
		// Nine forward swipes from the first of 8 pages still end on page 8, so swipes past the
		// last page do nothing.
		for (int i = 0; i < 9; i++) Player.Drag(700, 300, 200, 300);
		Assert.Contains("TEX_HELP_BATTING_PAGE_8", Screen);

		// Back goes to the choice page; the bowling tutorial opens on its own first page.
		Click("BTN_BACK_HELP_NORMAL");
		// A frame passes before the Find, because Unity removes a destroyed object only at the end
		// of the frame.
		Player.Frame();
		Assert.Null(GameObject.Find("ImageDisplay(Clone)"));
		Click("BTN_HELP_BOWL_NORMAL");
		Assert.Equal(5, ImageDisplay.SharedInstance.totalScreens);
		Assert.Contains("TEX_HELP_BOWLING_PAGE_1", Screen);
		Click("BTN_HELP_CLOSE_NORMAL");
		Player.Frame();
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Null(GameObject.Find("ImageDisplay(Clone)"));
	}

	[Fact]
	public void SettingsSaveKeepsAndAppliesTheChoicesWhileCancelAndBackDropThem()
	{
		StartAtMainMenu();
		Click("BTN_SETTINGS_NORMAL");
		Assert.Equal(GAME_STATE.SETTINGS, GameStates.currentState);
		Click("BTN_BLACK_RIGHTARROW_NORMAL");     // camera: back view
		Click("BTN_BLACK_LEFTARROW_NORMAL#2");    // controls: swipe
		Click("BTN_BLACK_RIGHTARROW_NORMAL#3");   // sound off
		Click("BTN_BLACK_RIGHTARROW_NORMAL#4");   // commentary off
		Click("BTN_SETTINGS_SAVE_NORMAL");
		// The screen returns to the menu only after this short wait.
		Player.Wait(0.6f);
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(2, PlayerPrefs.GetInt("cameraCount"));
		Assert.Equal(0, PlayerPrefs.GetInt("controlCount"));
		Assert.Equal(1, PlayerPrefs.GetInt("soundON"));
		Assert.Equal(1, PlayerPrefs.GetInt("commentaryON"));
		Assert.False(MySound.SharedInstance.isSoundOn);
		Assert.True(MySound.SharedInstance.isPaused);
		Assert.False(MySound.SharedInstance.isCommentaryOn);
		Assert.True(GM.isBackview);

		// Cancel puts back what was saved; the back key cancels too.
		Click("BTN_SETTINGS_NORMAL");
		Click("BTN_BLACK_LEFTARROW_NORMAL");
		Click("BTN_BLACK_RIGHTARROW_NORMAL#3");
		Click("BTN_SETTINGS_CANCEL_NORMAL");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(1, GM.cameraCount);
		Assert.Equal(0, GM.soundCount);
		Click("BTN_SETTINGS_NORMAL");
		Click("BTN_BLACK_RIGHTARROW_NORMAL#2");
		Player.Back();
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(0, GM.controlCount);
		// The saved camera choice is still 2 from the first Save, although two Cancels came after
		// it.
		Assert.Equal(2, PlayerPrefs.GetInt("cameraCount"));
	}

	[Fact]
	public void StoreSellsAPowerUpPackForCoinsAndSavesBoth()
	{
		StartAtMainMenu();
		// Item 1 is the power-up pack; from 4000 coins the asserts below show it costs 1000 and
		// gives 25 power-ups, in memory and in prefs.
		OpenStoreAt(1);
		BuyWithCoins();
		Assert.Contains("Purchased Successfull.", Screen);
		Assert.Equal(3000, GM.Total_Coins);
		Assert.Equal(25, GM.Total_PowerUp);
		Assert.Equal(3000, PlayerPrefs.GetInt("Initial_coin"));
		Assert.Equal(25, PlayerPrefs.GetInt("Total_PowerUp"));
		Click("BTN_OK_NORMAL");
		Assert.DoesNotContain("Purchased", Screen);

		// No leaves everything as it was.
		Click("BTN_STORE_PURCHASE_NORMAL");
		Click("BTN_NO_NORMAL");
		Assert.Equal(3000, GM.Total_Coins);
		Click("BTN_BACK_NORMAL");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		// The main menu shows the new power-up count.
		Assert.Contains("label \"25\"", Screen);
	}

	[Fact]
	public void StoreRefusesWhatTheCoinsDoNotCoverAndABatBoughtBefore()
	{
		StartAtMainMenu();
		// 999 is one coin under the pack's 1000 price, so the purchase is refused and nothing
		// changes.
		SetCoins(999);
		OpenStoreAt(1);
		BuyWithCoins();
		Assert.Contains("Insufficient Coins !", Screen);
		Assert.Equal(999, GM.Total_Coins);
		Assert.Equal(0, GM.Total_PowerUp);
		Click("BTN_OK_NORMAL");

		// Bat1 costs 5000 and is sold once: an exact balance buys it, a second try is refused.
		Click("BTN_BACK_NORMAL");
		// An exact balance of 5000 buys Bat1 and leaves 0; the purchase is saved both as the Bat1
		// string and the Coins5000 flag.
		SetCoins(5000);
		OpenStoreAt(0);
		BuyWithCoins();
		Assert.Contains("Purchased Successfull.", Screen);
		Assert.Equal(0, GM.Total_Coins);
		Assert.Equal("true", PlayerPrefs.GetString("Bat1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Coins5000"));
		Click("BTN_OK_NORMAL");
		// No reopen is needed, so the store is still on Bat1. Even with 6000 coins the second
		// purchase is refused and the balance is unchanged.
		SetCoins(6000);
		BuyWithCoins();
		Assert.Contains("You have already purchased this", Screen);
		Assert.Equal(6000, GM.Total_Coins);
	}

	[Fact]
	public void CoinPacksGoToBillingWhichAnswersUnpaid()
	{
		StartAtMainMenu();
		Click("BTN_STORE_NORMAL");
		// The first three buy buttons go to billing, which answers unpaid here, so each one must
		// leave the balance at 4000 and clear its popup on OK.
		foreach (string pack in new[] { "BTN_STORE_BUY_NORMAL", "BTN_STORE_BUY_NORMAL#2", "BTN_STORE_BUY_NORMAL#3" })
		{
			Click(pack);
			Assert.Contains("Purchase Not Success.", Screen);
			Assert.Equal(4000, GM.Total_Coins);
			Click("BTN_OK_NORMAL");
			Assert.DoesNotContain("Purchase Not Success.", Screen);
		}
		Assert.Equal(4000, PlayerPrefs.GetInt("Initial_coin"));
	}

	[Fact]
	public void StoreIsReachedOnlyWithAVerifiedConnection()
	{
		// A connection still waiting for verification counts as not reachable, so the store does
		// not open.
		InternetReachabilityVerifier.TestStatus = InternetReachabilityVerifier.Status.PendingVerification;
		StartAtMainMenu();
		Click("BTN_STORE_NORMAL");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Contains("You appear to be offline", Screen);
		// While it is up, the mode buttons are gone; OK brings them back.
		Assert.DoesNotContain("BTN_QUICK_MATCH_NORMAL", Screen);
		Click("BTN_OK_NORMAL");
		Player.Frame();
		Assert.Equal(POP_TYPE.NONE, GameManager.currentPopUp);
		Assert.Contains("BTN_QUICK_MATCH_NORMAL", Screen);
	}

	[Fact]
	public void QuickMatchAndTournamentWantTheirMinimumCoins()
	{
		StartAtMainMenu();
		// 49 is one under the quick match minimum of 50; 499 is one under the tournament minimum
		// of 500, and the refusal takes no coins.
		SetCoins(49);
		Click("BTN_QUICK_MATCH_NORMAL");
		Assert.Equal(GAME_STATE.INSUFFICIENT_POPUP, GameStates.currentState);
		Assert.Contains("Mininum 50 Coins", Screen);
		Click("BTN_NORMAL_HITPLAY_CLOSE_SYMBOL");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		SetCoins(499);
		Click("BTN_TOURNAMENT_NORMAL");
		Assert.Contains("Mininum 500 Coins To Play Tournament", Screen);
		Assert.Equal(499, GM.Total_Coins);
	}

	[Fact]
	public void GooglePlayOpensItsPopupWhoseButtonsReachTheService()
	{
		StartAtMainMenu();
		Click("BTN_GOOGLEPLAY_NORMAL");
		Assert.Equal(POP_TYPE.GPS, GameManager.currentPopUp);
		// GameSocialAdapter records every call as a string in Calls, which lets the test see what
		// reached the service.
		Assert.Contains("Login(False, False)", GameSocialAdapter.Instance.Calls);
		Click("BTN_LEADERBOARD_NORMAL");
		Assert.Equal(POP_TYPE.NONE, GameManager.currentPopUp);
		Assert.Contains("ShowLeaderboardUI(YOUR_LEADERBOARD_ID)", GameSocialAdapter.Instance.Calls);
		Click("BTN_GOOGLEPLAY_NORMAL");
		Click("BTN_ACHIEVMENT_NORMAL");
		Assert.Contains("ShowAchievementsUI()", GameSocialAdapter.Instance.Calls);

		// Sign-out logs out only a signed-in player; the back key closes the popup.
		GameSocialAdapter.SignInForTest();
		Click("BTN_GOOGLEPLAY_NORMAL");
		Click("BTN_GOOGLEPLAY_SIGNOUT_NORMAL");
		Assert.False(GameSocialAdapter.Instance.Authenicated);
		Assert.Equal("Logout()", GameSocialAdapter.Instance.Calls[GameSocialAdapter.Instance.Calls.Count - 1]);
		Click("BTN_GOOGLEPLAY_NORMAL");
		Player.Back();
		Assert.Equal(POP_TYPE.NONE, GameManager.currentPopUp);
		// Closing the popup with the back key must not leave the store-exit flag set.
		Assert.False(GUIManager.SharedInstance.store_popup_exit);
	}

	[Fact]
	public void GooglePlayOfflineShowsTheOfflinePopupWhichTheBackKeyCloses()
	{
		InternetReachabilityVerifier.TestStatus = InternetReachabilityVerifier.Status.Offline;
		StartAtMainMenu();
		// The call count is taken before the click, so an unchanged count shows that no login was
		// tried while offline.
		int calls = GameSocialAdapter.Instance.Calls.Count;
		Click("BTN_GOOGLEPLAY_NORMAL");
		Assert.Equal(POP_TYPE.INTERNETCONNECTIVITYISSUE, GameManager.currentPopUp);
		Assert.Equal(calls, GameSocialAdapter.Instance.Calls.Count);
		Player.Back();
		Assert.Equal(POP_TYPE.NONE, GameManager.currentPopUp);
		Assert.False(GUIManager.SharedInstance.store_popup_exit);
	}

	[Fact]
	public void FacebookPageOpensAndGivesFiveHundredCoinsOnce()
	{
		StartAtMainMenu();
		// Console.Error is redirected to capture the OpenURL log line, and restored in finally so
		// a failing click cannot leave it redirected.
		TextWriter err = Console.Error;
		StringWriter log = new StringWriter();
		Console.SetError(log);
		try
		{
			Click("BTN_FB_NORMAL");
			// The second click checks that the reward is given once: 4000 plus 500 is 4500, not
			// 5000, and isLikePage records the claim.
			Click("BTN_FB_NORMAL");
		}
		finally { Console.SetError(err); }
		Assert.Contains("OpenURL: https://www.facebook.com/", log.ToString());
		Assert.Equal(4500, GM.Total_Coins);
		Assert.Equal(4500, PlayerPrefs.GetInt("Initial_coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("isLikePage"));
	}

	[Fact]
	public void FreeCoinsVideoGivesAHundredCoinsAndSavesThem()
	{
		StartAtMainMenu();
		Click("BTN_STORE_NORMAL");
		// The fourth buy button is the free-coins video. Each finished video adds 100 coins, 4000
		// to 4100, and the store stays open.
		Click("BTN_STORE_BUY_NORMAL#4");
		Player.Frame();
		Assert.Equal(4100, GM.Total_Coins);
		Assert.Equal(4100, PlayerPrefs.GetInt("Initial_coin"));
		Assert.Equal(GAME_STATE.STORE, GameStates.currentState);
		// Closing the video loads the next one.
		Click("BTN_STORE_BUY_NORMAL#4");
		Player.Frame();
		Assert.Equal(4200, GM.Total_Coins);
	}

	[Fact]
	public void FreeCoinsWithNoVideoShowsNoAdsAndGivesNothing()
	{
		// With no video to fill, the button shows a message, gives no coins, and OK returns to the
		// store with no popup left.
		RewardBasedVideoAd.NoFill = true;
		StartAtMainMenu();
		Click("BTN_STORE_NORMAL");
		Click("BTN_STORE_BUY_NORMAL#4");
		Player.Frame();
		Assert.Contains("No Ads Available For Now", Screen);
		Assert.Equal(4000, GM.Total_Coins);
		Click("BTN_OK_NORMAL");
		Player.Frame();
		Assert.Equal(POP_TYPE.NONE, GameManager.currentPopUp);
		Assert.Equal(GAME_STATE.STORE, GameStates.currentState);
	}

	[Fact]
	public void HitNScoreStartsTheFunMatchAndBackReturnsToTheMenu()
	{
		StartAtMainMenu();
		Click("BTN_FUN_N_EARN_NORMAL");
		Assert.Equal(GAME_STATE.HIT_N_SCORE_SUB_MENU, GameStates.currentState);
		Click("BTN_BACK_NORMAL");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Click("BTN_FUN_N_EARN_NORMAL");
		Click("BTN_HITNSCORE_NORMAL");
		Player.Frame();
		Assert.Equal("FunGame", Application.loadedLevelName);
		Assert.True(GM.isFunMode);
		// Hit N Score loads the FunGame scene in fun mode, with the batting-only flag saved.
		Assert.Equal(1, PlayerPrefs.GetInt("HisBattingOnly"));
	}

	[Fact]
	public void SpinToWinTakesThePackPriceAndLoadsItsScene()
	{
		StartAtMainMenu();
		Click("BTN_FUN_N_EARN_NORMAL");
		Click("BTN_SPINTOWIN_NORMAL");
		Assert.Equal(GAME_STATE.SPIN_TO_WIN, GameStates.currentState);
		// Continue stays disabled until a pack row is chosen.
		Assert.Contains("button BTN_CONTINUE_NORMAL 670,542,211,83 disabled", Screen);
		Player.Tap(240, 292);   // third row: 1500 coins, 20 balls
		// The rows act as one choice: picking the first after the third leaves only the first on.
		// That pack costs 500 (4000 to 3500) and gives 5 balls.
		Player.Tap(240, 258);   // first row: 500 coins, 5 balls, and only that one
		Assert.Contains("toggle (none) 230,248,21,21 on", Screen);
		Assert.DoesNotContain("230,316,21,21 on", Screen);
		Click("BTN_CONTINUE_NORMAL");
		Player.Frame();
		Assert.Equal("MINI_GAME_GECHA", Application.loadedLevelName);
		Assert.Equal(3500, GM.Total_Coins);
		Assert.Equal(3500, PlayerPrefs.GetInt("Initial_coin"));
		Assert.Equal(5, PlayerPrefs.GetInt("totalBalls"));
	}

	[Fact]
	public void SpinToWinWithTooFewCoinsSendsToTheStoreAndBack()
	{
		StartAtMainMenu();
		// 2999 is one under the last row's 3000. The refusal sends the player to the store, and
		// back from there returns to Spin To Win with the popup gone.
		SetCoins(2999);
		Click("BTN_FUN_N_EARN_NORMAL");
		Click("BTN_SPINTOWIN_NORMAL");
		Player.Tap(240, 428);   // last row: 3000 coins
		Click("BTN_CONTINUE_NORMAL");
		Assert.Contains("Insufficient coins !", Screen);
		Assert.Equal(2999, GM.Total_Coins);
		Click("BTN_OK_NORMAL");
		Assert.Equal(GAME_STATE.STORE, GameStates.currentState);
		Click("BTN_BACK_NORMAL");
		Assert.Equal(GAME_STATE.SPIN_TO_WIN, GameStates.currentState);
		Assert.DoesNotContain("Insufficient", Screen);
		Click("BTN_BACK_NORMAL");
		Assert.Equal(GAME_STATE.HIT_N_SCORE_SUB_MENU, GameStates.currentState);
	}

	[Fact]
	public void PauseMenuStoreAndHelpReturnToThePause()
	{
		StartAtMainMenu();
		Click("BTN_FUN_N_EARN_NORMAL");
		Click("BTN_HITNSCORE_NORMAL");
		// The waits let the match scene load and start before Pause is pressed; Store and Help
		// opened from the pause menu must both return to it.
		Player.Wait(1);
		Click("BTN_CONTINUE_NORMAL");
		Player.Wait(3);
		Click("BTN_PAUSE_NORMAL");
		Assert.Equal(GAME_STATE.PAUSE_MENU, GameStates.currentState);
		Click("BTN_STORE_NORMAL");
		Assert.Equal(GAME_STATE.STORE, GameStates.currentState);
		Click("BTN_BACK_NORMAL");
		Assert.Equal(GAME_STATE.PAUSE_MENU, GameStates.currentState);
		Click("BTN_PAUSE_HELP_NORMAL");
		Assert.Equal(GAME_STATE.HELP, GameStates.currentState);
		Click("BTN_HELP_CLOSE_NORMAL");
		Assert.Equal(GAME_STATE.PAUSE_MENU, GameStates.currentState);
	}
}
