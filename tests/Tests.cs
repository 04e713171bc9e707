/*
 * Drives the scripts through Scene and the stub clock, then checks saved prefs, sound state and
 * printed console output. The constructor clears prefs and redirects the console before booting,
 * so each test starts from a first launch with all boot output captured.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that tests of the scripts' static state run one at a time; each first runs out the clock.
public class Tests {

	StringWriter output = new StringWriter();
	string Printed { get { return output.ToString(); } }

	public Tests() {
		Time.Advance(60);
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Scene.Boot();
	}

	[Fact]
	public void StartUpCountsTheLaunchPlaysTheIntroAndLoadsTheIntroScene() {
		Assert.True(Game.LAUNCH_COUNT == 1 && Gameconstants.IsSoundEnabled && Game.isInterstitLoaded && !Level.isPlayingLevel);
		Assert.Equal("IntroClip1", SoundManager.currentClipName);
		Assert.Contains("Analytics started\nMusic: IntroClip1\nScene: 2. Intro\n", Printed);
	}

	[Theory]
	[InlineData(3, "GamePlay1")]
	[InlineData(4, "GamePlay2")]
	[InlineData(-1, "GamePlay3")]
	public void LevelMusicFollowsTheLevelAndTheCrashPlaysOverIt(int level, string clip) {
		// Levels 3 and 4 get their own tracks and -1 gets the third; the crash is a one-shot, so
		// the current clip stays the level's.
		SoundManager.PlayLevelSound(level);
		SoundManager.PlayCarCrashSound();
		Assert.Equal(clip, SoundManager.currentClipName);
		Assert.EndsWith("Sound: CarCrash\n", Printed);
	}

	[Fact]
	public void NothingPlaysWhileSoundIsOff() {
		SoundManager.ToggleSound();
		// Booting again with sound off must print nothing after the intro scene line, because the
		// off flag persists in prefs.
		Scene.Boot();
		SoundManager.PlayLevelSound(3);
		SoundManager.PlayCarCrashSound();
		Assert.EndsWith("Scene: 2. Intro\n", Printed);
	}

	[Fact]
	public void SoundTogglesMutesAndFadesInToFull() {
		SoundManager.ToggleSound();
		Assert.False(SoundManager.CheckSoundStatus() || SoundManager.audioSource.volume > 0);
		SoundManager.ToggleSound();
		SoundManager.Mute();
		Assert.True(SoundManager.CheckSoundStatus());
		SoundManager.FadeIn();
		// The fade is checked halfway at 5 s and at full volume by 15 s.
		Time.Advance(5);
		Assert.Equal(0.5f, SoundManager.audioSource.volume, 0.001f);
		Time.Advance(10);
		Assert.Equal(1, SoundManager.audioSource.volume, 0.001f);
	}

	[Fact]
	public void WinScreenScoresTheRunAndKeepsTheBestScore() {
		Scene.WinScreens(7, 3, 30);
		Assert.Equal(1, PlayerPrefs.GetInt("LEVEL_UNLOCKED_8"));
		// A worse second run at level 7 lights one star but keeps the best score of 1666 from the
		// first run.
		GameObject win = Scene.WinScreens(7, 1, 45);
		Assert.Equal(new[] { true, false, false }, win.GetComponent<WinScreen>().stars.Select(star => star.gameObject.activeSelf));
		Assert.Contains("WinScreen: Best: 1666\nWinScreenStandalone: 1222\nWinScreenStandalone: Best: 1666\n", Printed);
	}

	[Fact]
	public void WinScreenButtonsRateShareAndShowTheBoards() {
		GameObject win = Scene.WinScreens(1, 3, 20);
		// Each button is messaged to the WinScreen object in this order, and the joined output
		// checked below relies on that order.
		foreach (string button in "OnRateUsClicked OnShareClicked OnLeaderboardClicked OnAchievementClicked OnMoreGamesClicked".Split())
			win.SendMessage(button);
		Assert.True(RateUsScreen.HasRated);
		Assert.Contains("Open: market://details?id=", Printed);
		Assert.Contains("putExtra(android.content.Intent.EXTRA_TEXT, Chk this cool 3d car game", Printed);
		Assert.Contains("currentActivity.startActivity(android.content.Intent)\nLeaderboard\nAchievements\nOpen: market://search?q=pub:", Printed);
	}

	[Theory]
	[InlineData(10, 5, false, true)]
	[InlineData(11, 0, false, true)]
	[InlineData(11, 1, false, false)]
	[InlineData(10, 0, true, false)]
	[InlineData(9, 0, false, false)]
	public void StandaloneScreenAsksForARatingAndShowsAnInterstitial(int level, int counter, bool rated, bool asks) {
		// Levels 10 and 11 ask with counters 5 and 0, while counter 1, a prior rating or level 9
		// do not; asking resets the counter.
		RateUsScreen.Counter = counter;
		RateUsScreen.HasRated = rated;
		Scene.WinScreens(level, 2, 20);
		Assert.Equal(asks, Scene.RateUsPanel.activeSelf);
		Assert.Equal(asks ? 0 : counter, RateUsScreen.Counter);
		// The interstitial is due 0.5 s after the screens start, not before.
		Time.Advance(0.4f);
		Assert.DoesNotContain("Interstitial", Printed);
		Time.Advance(0.1f);
		Assert.EndsWith("Interstitial shown\n", Printed);
	}

	[Fact]
	public void TotalDistanceIsZeroUntilSet() {
		Assert.Equal(0, Stats.TotalDistance);
		Stats.TotalDistance = 12.5f;
		Assert.Equal(12.5f, Stats.TotalDistance);
	}

}
