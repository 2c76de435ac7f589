/*
 * Tests of the menu scene covering splash timing, first-run seeding of saved prefs, reward
 * countdowns, mode and mission carousels, screen changes, settings, quitting, outbound links,
 * purchases and returning from a level. Each test writes PlayerPrefs, then loads or opens the
 * scene, advances the engine and asserts on the fields exposed through Menu. The expected values
 * also record how these pieces interact, such as how much countdown time passes while a scene
 * opens.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Fresh {

	[Fact]
	public void OpeningTheMenu () {
		PlayerPrefs.SetInt ("cash", 700);
		Scenes.Load ("Menu");
		// Time scale is forced to zero so that the later assertion proves the menu resets it to 1.
		Time.timeScale = 0;
		Engine.Frame ();
		Assert.True (Menu.SplashScreen.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("firsttimer"));
		Assert.Equal (60, PlayerPrefs.GetFloat ("statictimer"), 0.1);
		Assert.Equal (150, PlayerPrefs.GetFloat ("rewardedtimer"), 0.1);
		// The three strings are joined, so the check only needs one of them to be non-empty.
		Assert.NotEmpty (PlayerPrefs.GetString ("PlayDate") + PlayerPrefs.GetString ("time") + PlayerPrefs.GetString ("timeHr"));
		// At 3.9 seconds the splash is still shown and at 4.1 it is gone, so it ends between those
		// two points.
		Engine.Run (3.9f);
		Assert.True (Menu.SplashScreen.activeSelf);
		Assert.False (Banner);
		Engine.Run (0.2f);
		Assert.False (Menu.SplashScreen.activeSelf);
		Assert.True (Banner);
		Assert.True (Menu.MainUI.activeSelf);
		Assert.False (Menu.ModeUI.activeSelf || Menu.LevelsUI.activeSelf || Menu.QuitUI.activeSelf);
		Assert.Equal (1, Menu.volume.GetComponent<Scrollbar> ().value);
		// One assertion checks all three cash labels, each showing the stored 700.
		Assert.Equal ("700700700", Menu.totalcash.text + Menu.modecash.text + Menu.levelcash.text);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void FirstRunSeedingHappensOnce () {
		PlayerPrefs.SetInt ("firsttimer", 1);
		PlayerPrefs.SetFloat ("statictimer", 30);
		Scenes.Open ("Menu");
		// With the first-run flag already set, nothing is seeded; the stored 30 reads 25
		// afterwards, so about five seconds of countdown pass during Scenes.Open.
		Assert.Equal (25, PlayerPrefs.GetFloat ("statictimer"), 0.1);
		Assert.Equal ("", PlayerPrefs.GetString ("PlayDate"));
	}

	[Fact]
	public void LevelsMenuEnablesTheScrollAndHidesTheBanner () {
		MainMenuScript.levelsMenu = true;
		Scenes.Load ("Menu");
		// The scroll is disabled by hand so the next frame has to re-enable it.
		Menu.scroll.GetComponent<ScrollRect> ().enabled = false;
		Engine.Frame ();
		Assert.True (Menu.scroll.GetComponent<ScrollRect> ().enabled);
		Engine.Run (5);
		Assert.False (Banner);
	}

	[Fact]
	public void RewardCountdowns () {
		PlayerPrefs.SetInt ("firsttimer", 1);
		PlayerPrefs.SetFloat ("statictimer", 2);
		PlayerPrefs.SetFloat ("rewardedtimer", 7);
		PlayerPrefs.SetFloat ("spintimer", 6);
		Scenes.Open ("Menu");
		// The values line up with the five seconds passed during opening: static 2 has finished,
		// rewarded 7 shows 2, and spin 6 has 1 left.
		Assert.True (Menu.staticb.interactable);
		Assert.False (Menu.statictimer.enabled || Menu.statics.enabled);
		Assert.False (Menu.rewarded.interactable);
		Assert.Equal ("2", Menu.rewardedtimer.text);
		Assert.True (Menu.rewardedtimer.enabled && Menu.rewardeds.enabled);
		Assert.False (Menu.spin.interactable);
		Assert.True (Menu.spintimer.enabled && Menu.spins.enabled);
		// After 2.5 more seconds, rewarded reaches -0.5 and spin -0.5, so both buttons unlock.
		Do ("wait:2.5");
		Assert.True (Menu.rewarded.interactable && Menu.spin.interactable);
		Assert.False (Menu.rewardedtimer.enabled || Menu.spintimer.enabled);
	}

	[Fact]
	public void CountdownAtExactlyZeroEnablesItsButton () {
		Scenes.Open ("Menu");
		// A zero time scale keeps the countdowns from moving, which checks that a timer at exactly
		// 0 counts as finished.
		Time.timeScale = 0;
		PlayerPrefs.SetFloat ("statictimer", 0);
		PlayerPrefs.SetFloat ("rewardedtimer", 0);
		PlayerPrefs.SetFloat ("spintimer", 0);
		Engine.Frame ();
		Assert.True (Menu.staticb.interactable && Menu.rewarded.interactable && Menu.spin.interactable);
	}

	[Fact]
	public void ChoosingAMode () {
		PlayerPrefs.SetInt ("FreeScore", 1234);
		PlayerPrefs.SetFloat ("Timer", 42.7f);
		Scenes.Open ("Menu");
		Do ("Play");
		Assert.True (Menu.ModeUI.activeSelf);
		Assert.False (Menu.modetonext.activeSelf);
		Do ("Free");
		Assert.Equal ("Free Mode", Menu.modetitel.text);
		Assert.Equal ("1234", Menu.FreeScore.text);
		// Free mode maps to level 2; missions 1 and 2 later map to 3 and 4.
		Assert.Equal (2, MainMenuScript.leveltoload);
		Assert.True (Menu.modetonext.activeSelf);
		Do ("modenext");
		Assert.Equal ("Contracts", Menu.modetitel.text);
		Do ("Survival");
		// The stored 42.7 is shown rounded up to 43, with two spaces before the unit.
		Assert.Equal ("43  sec", Menu.SurvivalTimer.text);
		Assert.Equal ("max  survived  time", Menu.highscoretitle.text);
		Do ("ModeNext");
		Assert.True (Menu.gunsui.activeSelf);
		Assert.False (Menu.ModeUI.activeSelf || Banner);
		// Several step names in one call run in the order given.
		Do ("Play", "Levels", "ModeNext");
		Assert.True (Menu.LevelsUI.activeSelf && Menu.FG.activeSelf);
		Do ("BackToMain");
		Assert.True (Menu.MainUI.activeSelf);
		Assert.False (Menu.LevelsUI.activeSelf);
		Do ("Play", "Backfrommode");
		Assert.True (Menu.MainUI.activeSelf);
		Assert.False (Menu.ModeUI.activeSelf);
	}

	[Fact]
	public void ChoosingAMission () {
		// Setting Level2 to 1 unlocks mission 2, so its play buttons show and its lock is hidden.
		PlayerPrefs.SetInt ("Level2", 1);
		Scenes.Open ("Menu");
		Do ("Play", "Levels", "ModeNext", "LevelCounternext");
		Assert.Equal ("Mission 1", Menu.levelname.text);
		Assert.True (Menu.LevelPLaytButton.activeSelf);
		Assert.Equal (3, MainMenuScript.leveltoload);
		Do ("two");
		Assert.Equal ("Mission 2", Menu.levelname.text);
		Assert.Equal ("<color=red>Sniper</color> Shooter", Menu.leveltitle.text);
		Assert.Equal ("Kill the <color=white> Sniper  </color>", Menu.subleveltext.text);
		Assert.True (Menu.LevelPLaytButton.activeSelf && Menu.Loadlevelbtn.activeSelf && Menu.level2button.activeSelf);
		Assert.Equal (4, MainMenuScript.leveltoload);
		// The selected mission button takes the red tint and the others stay white.
		Assert.Equal ((Color) new Color32 (150, 26, 26, 255), Menu.buttons [1].GetComponent<Image> ().color);
		Assert.Equal (Color.white, Menu.buttons [0].GetComponent<Image> ().color);
		Assert.False (Menu.lock2.activeSelf);
	}

	[Fact]
	public void LockedMissionShowsNoPlayButtonAndKeepsItsLock () {
		// With fresh prefs mission 3 is locked, so its lock stays on and no play button appears.
		Scenes.Open ("Menu");
		Do ("three");
		Assert.Equal ("Mission 3", Menu.levelname.text);
		Assert.False (Menu.LevelPLaytButton.activeSelf || Menu.Loadlevelbtn.activeSelf);
		Assert.True (Menu.lock3.activeSelf);
	}

	[Fact]
	public void CarouselsStopAtTheirEnds () {
		Scenes.Open ("Menu");
		Do ("Survival", "modenext");
		Assert.Equal ("Survival", Menu.modetitel.text);
		Do ("Free", "modeback");
		Assert.Equal ("Free Mode", Menu.modetitel.text);
		Do ("twenty", "LevelCounternext");
		Assert.Equal ("Mission 20", Menu.levelname.text);
		Do ("one", "LevelCounterPrevious");
		Assert.Equal ("Mission 1", Menu.levelname.text);
		Do ("Previous");
		Assert.Equal (1, GunsUnlock.counter);
		Do ("Next", "Next", "Next", "Next");
		Assert.Equal (4, GunsUnlock.counter);
	}

	[Fact]
	public void MovingBetweenScreens () {
		Scenes.Open ("Menu");
		Do ("Play", "Levels", "ModeNext", "one", "MainPLayButton");
		Assert.True (Menu.gunsui.activeSelf);
		Assert.False (Menu.FG.activeSelf);
		Do ("backtolevels");
		Assert.False (Menu.gunsui.activeSelf);
		Assert.True (Menu.LevelsUI.activeSelf);
		Do ("MainPLayButton", "GunsBack");
		Assert.True (Menu.LevelsUI.activeSelf && Menu.FG.activeSelf);
		Assert.False (Menu.gunsui.activeSelf);
		// Going back to the mode screen brings the banner back, both from the levels screen and
		// from the guns screen.
		Do ("backtomode");
		Assert.True (Menu.ModeUI.activeSelf && Banner);
		Assert.False (Menu.LevelsUI.activeSelf);
		Do ("Survival", "ModeNext", "GunsBack");
		Assert.True (Menu.ModeUI.activeSelf && Banner);
		Assert.False (Menu.gunsui.activeSelf);
	}

	[Fact]
	public void SettingsAndVolume () {
		Scenes.Open ("Menu");
		Do ("Settings");
		Assert.True (Menu.settingsui.activeSelf);
		// The slider value is set directly, and the listener volume is expected to match it after
		// leaving settings.
		Menu.volume.GetComponent<Scrollbar> ().value = 0.3f;
		Do ("Backtomain");
		Assert.False (Menu.settingsui.activeSelf);
		Assert.Equal (0.3f, AudioListener.volume);
	}

	[Fact]
	public void Quitting () {
		Scenes.Open ("Menu");
		Do ("QuitButton");
		Assert.True (Menu.QuitUI.activeSelf);
		// Time is frozen here to show that choosing No sets the scale back to 1.
		Time.timeScale = 0;
		Do ("QuitMenuNoButton");
		Assert.False (Menu.QuitUI.activeSelf);
		Assert.True (Menu.MainUI.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.False (Application.quitCalled);
		Do ("QuitMenuYesButton");
		Assert.True (Application.quitCalled);
	}

	[Fact]
	public void Links () {
		Scenes.Open ("Menu");
		// Each pair holds a button name and a part of the URL expected to open.
		string[][] links = {
			new[] { "MoreGamesButton", "apps/dev?id=" }, new[] { "ad1Button", "othergame.one" },
			new[] { "ad2Button", "othergame.two" }, new[] { "RateUS", "thisgame" }, new[] { "PrivacyPolicy", "privacy-policy" }
		};
		foreach (string[] link in links) {
			Do (link [0]);
			Assert.Contains (link [1], Application.openedURL);
		}
	}

	[Fact]
	public void ShopAndRewardPanels () {
		Scenes.Open ("Menu");
		Do ("shop");
		Assert.True (Menu.cashpanel.activeSelf);
		Do ("freepanel");
		Assert.True (Menu.freecashpanel.activeSelf);
		Do ("backfromfree");
		Assert.False (Menu.freecashpanel.activeSelf);
		Do ("CashRewardExit");
		Assert.False (Menu.CashReward_Panel.activeSelf || Menu.SPinPanel.activeSelf);
	}

	[Fact]
	public void BoughtItems () {
		Scenes.Open ("Menu");
		Assert.True (Menu.adsbutton.activeSelf && Menu.levelsunlockbutton.activeSelf);
		Deliver ("remove_ads");
		Deliver ("unlock_levels");
		// A frame has to pass after delivery before the purchase buttons hide.
		Engine.Frame ();
		Assert.False (Menu.adsbutton.activeSelf || Menu.levelsunlockbutton.activeSelf);
		Do ("Play", "Levels", "ModeNext", "backtomode");
		// Once ads are removed, the banner stays hidden even on the path that brings it back in
		// the navigation test.
		Assert.False (Banner);
	}

	[Fact]
	public void BackFromALevel () {
		Scenes.Open ("Level1");
		Do ("Next");
		// Next in Level1 requests level 0, and reopening the menu lands on the levels screen
		// rather than the main one.
		Assert.Equal (0, Application.requestedLevel);
		Scenes.Open ("Menu");
		Assert.True (Menu.LevelsUI.activeSelf && Menu.FG.activeSelf);
		Assert.False (Menu.MainUI.activeSelf);
		// The main screen is checked only after a one-second wait.
		Do ("BackToMain", "wait:1");
		Assert.True (Menu.MainUI.activeSelf);
		Assert.False (Menu.LevelsUI.activeSelf);
	}
}
