/*
 * Xunit tests that drive MenuFunctions the way the engine would, loading it through MenuScene.Load
 * and calling its methods directly or through SendMessage, then checking the stubs' static fields
 * and printed lines. The tests share static state: PlayerPrefs.txt in the working folder,
 * Input.keyDown, Application.isPlaying and HeyzapAds.started. That is why tests that depend on
 * coins or settings write them before loading the menu.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class MenuTests {
	// the lines that the action prints
	static string[] Printed(Action action) {
		var output = new StringWriter();
		Console.SetOut(output);
		action();
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void StartRestoresSettingsAndUnlocksFromCoins() {
		// SetInt rewrites PlayerPrefs.txt at once and updates the stub's static dictionary, so
		// these values persist into later tests.
		PlayerPrefs.SetInt("MUSIC", 0);
		PlayerPrefs.SetInt("SOUND", 0);
		// The assertion below expects 5000 coins to leave level two locked and 12001 to unlock
		// level three; the last test uses 5001 to unlock level two.
		PlayerPrefs.SetInt("COIN1", 5000);
		PlayerPrefs.SetInt("COIN2", 12001);
		var menu = MenuScene.Load();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True(AudioListener.pause);
		Assert.Equal("MusicOff", menu.music.sprite.name);
		Assert.Equal("SoundOff", menu.sound.sprite.name);
		Assert.True(menu.lock2.active && !menu.lock3.active);
	}

	[Fact]
	public void MusicAndSoundSwitchAndSave() {
		PlayerPrefs.SetInt("MUSIC", 1);
		PlayerPrefs.SetInt("SOUND", 1);
		var menu = MenuScene.Load();
		menu.Music();
		Assert.True(AudioListener.pause);
		Assert.Equal("MusicOff", menu.music.sprite.name);
		Assert.Equal(0, PlayerPrefs.GetInt("MUSIC", 1));
		menu.Music();
		Assert.Equal(1, PlayerPrefs.GetInt("MUSIC", 0));
		menu.Sound();
		Assert.Equal("SoundOff", menu.sound.sprite.name);
		Assert.Equal(0, PlayerPrefs.GetInt("SOUND", 1));
	}

	[Fact]
	public void AdsShowOncePerLoad() {
		var menu = MenuScene.Load();
		Input.keyDown = KeyCode.None;
		// Together the two frames must print one interstitial and one banner line, so the second
		// Update shows no further ads.
		var lines = Printed(() => { menu.SendMessage("Update"); menu.SendMessage("Update"); });
		Assert.Equal(new[] { "interstitial ad default", "banner ad bottom" }, lines);
	}

	[Fact]
	public void EscapeClosesLevelSelectThenSwitchesQuitDialog() {
		var menu = MenuScene.Load();
		menu.Play();
		// The key stays down for both Update calls: the first leaves level select for the menu
		// buttons, the second opens the quit dialog.
		Input.keyDown = KeyCode.Escape;
		menu.SendMessage("Update");
		Assert.True(!menu.LevelSelect.active && menu.MenuButtons.active);
		menu.SendMessage("Update");
		Assert.True(menu.QuitDialog.active && !menu.MenuButtons.active);
		menu.No();
		Assert.True(!menu.QuitDialog.active && menu.MenuButtons.active);
		Assert.Equal(new[] { "Quit" }, Printed(menu.Yes));
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void LockedLevelsShowTheirUnlockWindowForAWhile() {
		PlayerPrefs.SetInt("COIN1", 0);
		PlayerPrefs.SetInt("COIN2", 0);
		var menu = MenuScene.Load();
		Assert.Empty(Printed(() => { menu.GreenHills(); menu.SnowMountains(); }));
		Assert.True(menu.Unlock2.active && menu.Unlock3.active);
		// Waits past the delay of the stub's Invoke, which fires on a timer task, before checking
		// that both windows are hidden again.
		Thread.Sleep(2000);
		Assert.False(menu.Unlock2.active || menu.Unlock3.active);
	}

	[Fact]
	public void UnlockedLevelsLoadAndStoreLinksOpen() {
		PlayerPrefs.SetInt("COIN1", 5001);
		PlayerPrefs.SetInt("COIN2", 12001);
		var menu = MenuScene.Load();
		var lines = Printed(() => { menu.CityScene(); menu.GreenHills(); menu.SnowMountains(); menu.RateUs(); menu.More(); });
		Assert.Equal(new[] { "LoadLevel cityScene", "LoadLevel greenHills", "LoadLevel SnowMountains" }, lines[..3]);
		Assert.StartsWith("OpenURL market://", lines[3]);
		Assert.StartsWith("OpenURL https://play.google.com/store/", lines[4]);
		Assert.True(menu.Loading.active);
	}
}
