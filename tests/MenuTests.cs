/*
 * Drives the menu, splash, analytics, ad and fighter-shop scenes through the GameTest helpers and
 * checks what they log and show. Do runs scripted steps such as timed waits or messages to named
 * objects, Seen returns the captured log text, and Shown and Find inspect scene objects. Saved
 * progress is seeded through PlayerPrefs before StartMenu, so each test begins from known stars,
 * purchases and last selected fighter.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashShowsBannerLogsAndLoadsCharacterSelectionAfterThreeSeconds()
	{
		// Time.timeScale is set to zero first, so the later check that it equals 1 proves the
		// splash scene resets it itself.
		Time.timeScale = 0f;
		Application.LoadLevel("Splash");
		// The two waits add up to 3.2 seconds, one step on each side of the three-second load, so
		// CharacterSelection must be absent at 2.9 and loaded after 3.2.
		Do("wait 2.9");
		string seen = Seen();
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("Heyzap banner shown at bottom", seen);
		Assert.Contains("Flurry event: SplashScreen", seen);
		Assert.Contains("GameAnalytics design event: SplashScreen", seen);
		Assert.DoesNotContain("CharacterSelection", seen);
		Do("wait 0.3");
		Assert.Contains("Loaded scene: CharacterSelection", Seen());
		Assert.True(Shown("FAS"));
	}

	[Fact]
	public void AnalyticsStartsSessionKeepsOneManagerAndLogsToBoth()
	{
		StartMenu();
		string seen = Seen();
		Assert.Contains("Flurry session started with keys ios-api-key (iOS), android-api-key (Android)", seen);
		Assert.Contains("Flurry event: GameLaunch", seen);
		GVAnalyticsManager first = GVAnalyticsManager.Instance;
		GVAnalyticsManager second = new GameObject("Second").AddComponent<GVAnalyticsManager>();
		Do("wait 0.1");
		// Unity overloads == so a destroyed component compares equal to null even though the C#
		// reference is still set, which is why Assert.Null is not used.
		Assert.True(second == null);
		Assert.Same(first, GVAnalyticsManager.Instance);
		GVAnalyticsManager.Instance.LogEvent("Test");
		seen = Seen();
		Assert.Contains("Flurry event: Test", seen);
		Assert.Contains("GameAnalytics design event: Test", seen);
	}

	[Fact]
	public void HeyzapScriptStartsAndShowsAdsOnlyWhenAvailable()
	{
		Application.LoadLevel("Splash");
		Do("wait 0.1");
		string seen = Seen();
		Assert.Contains("Heyzap started: heyzap-publisher-id", seen);
		Assert.Contains("Unity Ads initialized: unity-game-id", seen);
		// Each FAS message is expected to produce its own log line, checked one by one below.
		Do("FAS HideBanner", "FAS ShowInterstitial", "FAS ShowUnityAd", "FAS TestSuite", "FAS ShowVideo");
		seen = Seen();
		Assert.Contains("Heyzap banner hidden", seen);
		Assert.Contains("Heyzap interstitial shown", seen);
		Assert.Contains("Unity ad shown", seen);
		Assert.Contains("Heyzap mediation test suite shown", seen);
		Assert.Contains("Heyzap incentivized ad shown", seen);
		// A second ShowVideo logs nothing new, so the incentivized ad can be shown only once here.
		Do("FAS ShowVideo");
		Assert.DoesNotContain("Heyzap incentivized ad shown", Seen());
	}

	[Fact]
	public void UnityRewardedAdIsShownOnceReady()
	{
		Scenes.CharacterSelection();
		Do("UnityAdsManager ShowRewardedAd");
		Assert.Contains("Ad Not ready", Seen());
		// The first request fails with the not-ready message, and the 0.1 second wait is what lets
		// the same request succeed.
		Do("wait 0.1", "UnityAdsManager ShowRewardedAd");
		string seen = Seen();
		Assert.Contains("Unity ad shown: rewardedVideo", seen);
		Assert.Contains("The ad was successfully shown.", seen);
	}

	[Fact]
	public void CharacterSelectionStartRestoresStarsPlayerAndPurchases()
	{
		PlayerPrefs.SetInt("TotalStars", 250);
		PlayerPrefs.SetInt("LastSelectedPlayer", 2);
		// The purchase key stores the fighter's own number, 2 here, matching the 1 written for
		// fighter 1 in the buying test.
		PlayerPrefs.SetInt("PlayerPurchasedNo_2", 2);
		StartMenu();
		string seen = Seen();
		Assert.Contains("StarsText says 250", seen);
		Assert.Contains("Sound: MenuMusic", seen);
		Assert.False(Shown("CountdownImage0"));
		Assert.False(Shown("FighterIntro2"));
		Assert.Equal("Fighter2", GlobalPlayerData.Player1Prefab.name);
		// Assert.Same requires the HUD portrait to be the very array element at index 2, not an
		// equal copy.
		Assert.Same(Object.FindObjectOfType<CharSelection>().playerPortraits[2], GlobalPlayerData.PlayerHUDPortrait);
		Assert.True(Find<UICharSelectionPortrait>("Portrait2").enabled);
		Assert.False(Find<UICharSelectionPortrait>("Portrait1").enabled);
		Assert.False(Shown("BuyButton2"));
		Assert.True(Shown("BuyButton1"));
	}

	[Fact]
	public void NewGameIconsChangeEveryFiveSecondsAndWrapAround()
	{
		StartMenu();
		Assert.True(Shown("NewGameButton0"));
		// After 5 seconds the icon moves from 0 to 1.
		Do("wait 5");
		Assert.False(Shown("NewGameButton0"));
		Assert.True(Shown("NewGameButton1"));
		// At 20 seconds in total the icon has changed four times, 0 to 1 to 2 to 3 and back to 0,
		// so the set wraps after NewGameButton3.
		Do("wait 15");
		Assert.True(Shown("NewGameButton0"));
		Assert.False(Shown("NewGameButton3"));
	}

	[Fact]
	public void WatchingAnAdGivesStarsAndAUsedUpAdShowsNotLoaded()
	{
		StartMenu();
		Do("UIManager RewardOnAdWatch", "wait 0.1");
		// Starting from no saved stars, one watched ad gives exactly 100.
		Assert.Equal(100, Constant.GetTotalStars());
		Assert.Contains("StarsText says 100", Seen());
		// A second watch adds nothing, stays at 100 and opens the not-loaded panel instead.
		Do("UIManager RewardOnAdWatch", "wait 0.1");
		Assert.Equal(100, Constant.GetTotalStars());
		Assert.True(Shown("AdsNotLoadedPanel"));
		Do("UIManager AdsNotLoaded_Off");
		Assert.False(Shown("AdsNotLoadedPanel"));
	}

	[Fact]
	public void BuyingAFighterTakesItsPriceAndIsRestoredNextStart()
	{
		PlayerPrefs.SetInt("TotalStars", 150);
		StartMenu();
		Do("UIManager buyPlayerNum 1");
		Assert.True(Find<UICharSelectionPortrait>("Portrait1").enabled);
		Assert.False(Shown("BuyButton1"));
		// 150 stars minus the price leaves 50, so fighter 1 costs 100.
		Assert.Equal(50, Constant.GetTotalStars());
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerPurchasedNo_1"));
		Assert.True(Shown("PurchasedPanel"));
		Assert.Contains("Flurry event: ButtonHit_PurchasPlayer", Seen());
		Do("UIManager Purchased_Off");
		Assert.False(Shown("PurchasedPanel"));
		Assert.Contains("Sound: ButtonClick", Seen());
		Do("UIManager MainMenu_", "wait 0.1");
		Assert.True(Find<UICharSelectionPortrait>("Portrait1").enabled);
		Assert.False(Shown("BuyButton1"));
	}

	[Fact]
	public void BuyingWithTooFewStarsShowsTheNoCashPanel()
	{
		// 299 stars are refused for fighter 2, so its price is above 299 and nothing is taken or
		// unlocked.
		PlayerPrefs.SetInt("TotalStars", 299);
		StartMenu();
		Do("UIManager buyPlayerNum 2");
		Assert.False(Find<UICharSelectionPortrait>("Portrait2").enabled);
		Assert.True(Shown("BuyButton2"));
		Assert.Equal(299, Constant.GetTotalStars());
		Assert.True(Shown("NoCashPanel"));
		Assert.Contains("Flurry event: ButtonHit_PurchasPlayer", Seen());
		Do("UIManager NoCashPanel_Off");
		Assert.False(Shown("NoCashPanel"));
	}

	[Fact]
	public void ChoosingAnOwnedFighterIsSavedAndRestoredAndANotOwnedOneDoesNothing()
	{
		PlayerPrefs.SetInt("PlayerPurchasedNo_1", 1);
		StartMenu();
		// Fighter 2 is not owned, so its click leaves the default Fighter0 and does not change
		// LastSelectedPlayer.
		Do("Portrait2 OnClick");
		Assert.Equal("Fighter0", GlobalPlayerData.Player1Prefab.name);
		Do("Portrait1 OnClick");
		Assert.Equal(1, PlayerPrefs.GetInt("LastSelectedPlayer"));
		Assert.Equal("Fighter1", GlobalPlayerData.Player1Prefab.name);
		Do("UIManager MainMenu_", "wait 0.1");
		Assert.Same(Object.FindObjectOfType<CharSelection>().playerPortraits[1], GlobalPlayerData.PlayerHUDPortrait);
	}

	[Fact]
	public void CharacterPanelTogglesTheMainMenuWithAClick()
	{
		StartMenu();
		Seen();
		Do("UIManager CharPanel");
		Assert.True(Shown("CharPanel"));
		Assert.False(Shown("MainMenuPanel"));
		Assert.Contains("Sound: ButtonClick", Seen());
		Do("UIManager CharPanel_Off");
		Assert.False(Shown("CharPanel"));
		Assert.True(Shown("MainMenuPanel"));
		Assert.Contains("Sound: ButtonClick", Seen());
	}

	[Fact]
	public void SoundAndMusicOffKeepMenuAndFightSilent()
	{
		// A value of 1 in these keys means off, as the test name and the final check for no
		// "Sound:" lines show, which covers the menu click and the fight start.
		PlayerPrefs.SetInt("IsSoundOn", 1);
		PlayerPrefs.SetInt("IsMusicOn", 1);
		StartMenu();
		Do("UIManager CharPanel");
		Application.LoadLevel("Game");
		Do("wait 6.5");
		Assert.DoesNotContain("Sound:", Seen());
	}

	[Fact]
	public void MenusShowAndCloseAndAnUnknownNameIsReported()
	{
		StartMenu();
		Assert.False(Shown("SettingsMenu"));
		Do("UIManager ShowMenu Settings");
		// The direct call with false leaves SettingsMenu open, while the scripted ShowMenu Credits
		// two lines on closes it.
		Find<UIManager>("UIManager").ShowMenu("Credits", false);
		Assert.True(Shown("SettingsMenu"));
		Do("UIManager ShowMenu Credits");
		Assert.False(Shown("SettingsMenu"));
		Do("UIManager CloseMenu Credits", "UIManager ShowMenu Shop");
		Assert.False(Shown("CreditsMenu"));
		Assert.Contains("no menu found with name: Shop", Seen());
	}

	[Fact]
	public void KnockOutStartFadesPlaysBothIntrosAndLoadsTheGame()
	{
		PlayerPrefs.SetInt("LastSelectedPlayer", 1);
		Constant.SelectedLevel = 2;
		StartMenu();
		Do("UIManager Animation_Handler", "wait 1");
		// One second after the animation starts, the fade image has reached full opacity.
		Assert.Equal(1f, Find<Image>("Fade").canvasRenderer.GetAlpha());
		Assert.True(Shown("FighterIntro1"));
		// The opponent intro is checked at 7.2 seconds and the game scene at 13.2. Level 2 expects
		// OpponentIntro1 and OpponentImage1, one below the level number.
		Do("wait 6.2");
		Assert.True(Shown("OpponentIntro1"));
		Do("wait 6");
		Assert.Contains("Loaded scene: Game", Seen());
		Assert.True(Shown("FighterImage1"));
		Assert.True(Shown("OpponentImage1"));
		Assert.False(Shown("OpponentImage0"));
	}

	[Fact]
	public void RumbleStartPlaysTheFighterIntroAndLoadsRumble()
	{
		PlayerPrefs.SetInt("LastSelectedPlayer", 2);
		StartMenu();
		Do("UIManager Rumble_Start_Anim", "wait 1");
		Assert.True(Shown("FighterIntro2"));
		// Rumble is expected loaded within 8 seconds of the animation start, with fighter 2's
		// image shown.
		Do("wait 7");
		Assert.Contains("Loaded scene: Rumble", Seen());
		Assert.True(Shown("FighterImage2"));
	}

	[Fact]
	public void MainMenuFromAFightLoadsCharacterSelectionWithClickAndEvent()
	{
		StartMenu();
		Application.LoadLevel("Game");
		Do("wait 0.1");
		Seen();
		Do("UIManager MainMenu_", "wait 0.1");
		string seen = Seen();
		Assert.Contains("Flurry event: ButtonHit_CharacterSelection", seen);
		Assert.Contains("Sound: ButtonClick", seen);
		Assert.Contains("Loaded scene: CharacterSelection", seen);
	}

	[Fact]
	public void OtherGameLinksOpenStorePagesAndLog()
	{
		StartMenu();
		Seen();
		Do("UIManager Game_1_Link", "UIManager Game_2_Link", "UIManager Game_3_Link", "UIManager Game_4_Link");
		string seen = Seen();
		// Split returns one more piece than there are matches, so 5 means exactly four store pages
		// opened and four button events logged, one for each link.
		Assert.Equal(5, seen.Split("Opened URL: https://play.google.com/store/apps/details?id=com.example.game.").Length);
		Assert.Equal(5, seen.Split("GameAnalytics design event: ButtonHit_").Length);
	}
}
