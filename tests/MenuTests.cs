/*
 * Drives the main menu and the level selection from a fresh launch and checks prefs, music, button
 * textures, printed scene loads and opened links. The music and sound buttons flip their prefs
 * between 0 and 1, with 1 muting, and swap their textures between _0 and _1 to match. In the level
 * selection MissionClear decides which locks hide, and each picked level is saved in the level
 * pref whether locked or not.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : Game
{
	[Fact]
	public void FirstLaunchPlaysTheMenuMusic()
	{
		string said = this.Start();
		// With no first pref set, the launch counts as the first one: it stores first as 1 and
		// plays the menu music.
		Assert.Equal(1, PlayerPrefs.GetInt("first"));
		Assert.Contains("MainMenu plays menuMusic", said);
		Assert.Equal("music_0", Game.Texture("music"));
	}

	[Fact]
	public void LaterLaunchFollowsThePrefs()
	{
		PlayerPrefs.SetInt("first", 1);
		PlayerPrefs.SetInt("MusicON", 1);
		PlayerPrefs.SetInt("Sound", 1);
		string said = this.Start();
		Assert.Contains("MainMenu stops", said);
		Assert.False(Game.Get("BGMusic").activeSelf);
		Assert.Equal("music_1", Game.Texture("music"));
		Assert.False(Game.Get("busSound").activeSelf);
		Assert.Equal("sound_1", Game.Texture("sound"));
	}

	[Fact]
	public void MusicToggles()
	{
		string said = this.Start("tap music");
		Assert.Equal(1, PlayerPrefs.GetInt("MusicON"));
		// The button click sound plays once, on top of the music being stopped.
		Assert.Contains("MainMenu plays button_click once", said);
		Assert.Contains("MainMenu stops", said);
		Assert.False(Game.Get("BGMusic").activeSelf);
		Assert.Equal("music_1", Game.Texture("music"));
		Assert.Contains("MainMenu plays menuMusic", this.Run("tap music"));
		Assert.Equal(0, PlayerPrefs.GetInt("MusicON"));
		Assert.True(Game.Get("BGMusic").activeSelf);
	}

	[Fact]
	public void SoundToggles()
	{
		this.Start("tap sound");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.False(Game.Get("busSound").activeSelf);
		Assert.Equal("sound_1", Game.Texture("sound"));
		this.Run("tap sound");
		Assert.True(Game.Get("busSound").activeSelf);
	}

	[Fact]
	public void PlayLoadsTheLevelSelection()
	{
		Assert.Contains("scene levelSelectionLive", this.Start("tap play"));
		// The level selection is scene index 1.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MoreGamesAndTheIconOpenTheirStorePages()
	{
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Sample+Publisher", this.Start("tap more"));
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.armyBusHillClimb", this.Run("tap ArmybusIcon"));
		// Both buttons fall back to their unselected textures after opening their pages.
		Assert.Equal("more_0", Game.Texture("more"));
		Assert.Equal("ArmybusIcon_0", Game.Texture("ArmybusIcon"));
	}

	[Fact]
	public void BackShowsTheExitPopUp()
	{
		this.Start("back");
		Assert.True(Game.Get("exitPopUp").activeSelf);
	}
}

public class LevelSelectionTests : Game
{
	[Fact]
	public void EntryRequestsAdsAndUnlocksClearedLevels()
	{
		PlayerPrefs.SetInt("MissionClear", 2);
		string said = this.Start("tap play", "wait 0.1");
		Assert.Contains("ad: showAds", said);
		Assert.Contains("ad: showBanner", said);
		// MissionClear 2 unlocks levels up to 2, so lock2 hides and lock3 stays.
		Assert.False(Game.Get("lock2").activeSelf);
		Assert.True(Game.Get("lock3").activeSelf);
	}

	[Fact]
	public void AnAdSkippedOnceResetsTheFlag()
	{
		// ShowAd at 1 skips the entry ad once and is reset to 0.
		PlayerPrefs.SetInt("ShowAd", 1);
		Assert.DoesNotContain("ad: showAds", this.Start("tap play", "wait 0.1"));
		Assert.Equal(0, PlayerPrefs.GetInt("ShowAd"));
	}

	[Fact]
	public void PickingAnUnlockedLevelLoadsItsCity()
	{
		PlayerPrefs.SetInt("MissionClear", 7);
		string said = this.Start("tap play", "wait 0.1", "tap level3");
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		Assert.Contains("ad: hideBanner", said);
		// Level 3 lives in TheCity1 and level 7 in TheCity2; the second Start relaunches from the
		// main menu with the same prefs.
		Assert.Contains("scene TheCity1", said);
		Assert.Contains("scene TheCity2", this.Start("tap play", "wait 0.1", "tap level7"));
	}

	[Fact]
	public void ALockedLevelIsSavedButLoadsNothing()
	{
		string said = this.Start("tap play", "wait 0.1", "tap level3");
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		Assert.DoesNotContain("scene TheCity", said);
	}

	[Fact]
	public void BackReturnsToTheMainMenu()
	{
		Assert.Contains("scene MainMenuTheCity", this.Start("tap play", "wait 0.1", "tap back"));
		this.Run("tap play", "wait 0.1");
		// The back key returns with a delay: nothing after 0.1 seconds, the menu within 0.3, while
		// the back button loads it at once.
		Assert.DoesNotContain("scene MainMenuTheCity", this.Run("back", "wait 0.1"));
		Assert.Contains("scene MainMenuTheCity", this.Run("wait 0.2"));
	}

	[Fact]
	public void ABannerOpensItsLink()
	{
		Assert.Contains("open https://ads.example.com/banner0", this.Start("tap play", "wait 0.1", "tap ad0"));
	}
}
