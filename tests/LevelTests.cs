/*
 * Plays whole levels through the Game helpers and checks the mission flow: the instruction and
 * countdown, bus stops that hold the bus and count checkpoints, the completion and failure
 * screens, pause and the in-level buttons. Most tests enter level 0 through Level, which
 * overwrites MissionClear first, and Clear adds the stop route that finishes level 0. The music
 * and sound prefs hold 1 for off, as the tests that set them to 1 expect silence.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
	/// <summary>
	/// Two stops, each held for just over the three seconds a stop needs (see
	/// ABusStopHoldsTheBusThenCountsIt), finish level 0 far inside its time limit.
	/// </summary>
	private const string ClearLevel0 = "move Bus stop0_0|wait 3.1|move Bus stop0_1|wait 3.1";

	private string Clear(params string[] commands)
	{
		return this.Level(0, LevelTests.ClearLevel0.Split('|')) + this.Run(commands);
	}

	[Fact]
	public void AMissionShowsItsInstructionThenCountsDown()
	{
		this.Level(3);
		Assert.True(Game.Get("mission3").activeSelf);
		Assert.False(Game.Get("mission2").activeSelf);
		Assert.True(Game.Get("inst3").activeSelf);
		// 270 seconds would read 04 : 30; the expected 04 : 29 after a five-second wait means only
		// a second or so of those five was counted down.
		Assert.Equal(270f, Game.Get<GameManager>("GameManager").completionTime);
		this.Run("wait 5");
		Assert.False(Game.Get("inst3").activeSelf);
		Assert.Equal("04 : 29", Game.Get<GUIText>("timer").text);
	}

	[Fact]
	public void MusicAndBusSoundFollowThePrefs()
	{
		PlayerPrefs.SetInt("MusicON", 1);
		PlayerPrefs.SetInt("Sound", 1);
		this.Level(0);
		Assert.False(Game.Get("bgMusic").activeSelf);
		Assert.False(Game.Get("busSound").activeSelf);
	}

	[Fact]
	public void ABusStopHoldsTheBusThenCountsIt()
	{
		this.Level(0, "move Bus stop0_0", "wait 0.1");
		CarControl bus = Game.Get<CarControl>("Bus");
		Assert.True(Game.Get<CamSmoothFollow>("Main Camera").enabled);
		Assert.False(Game.Get<CamMouseOrbit>("Main Camera").enabled);
		// While held at the stop the bus gets no motor, brake and handbrake on and gear 0; after
		// the hold the gear returns to 1.
		Assert.Equal(new[] { 0f, 1f, 1f, 0f }, new[] { bus.motorInput, bus.brakeInput, bus.handbrakeInput, bus.gearInput });
		Assert.True(Game.Get<MoveTowardsBus>("officer1").enabled);
		Assert.Equal("walk", Game.Get<Animation>("officer1").playing);
		this.Run("wait 3");
		Assert.Equal(1, GameManager.checkPoint);
		Assert.Equal(1, bus.gearInput);
		// A counted stop is removed from the scene, so it cannot count twice.
		Assert.DoesNotContain(Engine.objects, o => o.name == "stop0_0");
	}

	[Fact]
	public void ComingBackToAStopHoldsTheBusAgainAndKeepsTheTimeInside()
	{
		// One second at the stop before leaving plus two after coming back make up the three
		// seconds a stop needs, so the checkpoint only counts if the first second was kept.
		this.Level(0, "move Bus stop0_0", "wait 1", "move Bus 0 1.5 0", "wait 0.1", "tap handbrake", "move Bus stop0_0", "wait 0.1");
		Assert.Equal(1f, Game.Get<CarControl>("Bus").brakeInput);
		this.Run("wait 2");
		Assert.Equal(1, GameManager.checkPoint);
	}

	[Fact]
	public void ReachingTheStopsInTimeCompletesTheMission()
	{
		Assert.Contains("ad: showAds", this.Clear());
		Assert.True(Game.Get("taskComp").activeSelf);
		Assert.False(Game.Get("HUD").activeSelf);
		Assert.False(Game.Get("text").activeSelf);
		Assert.False(Game.Get<GUITexture>("pause").enabled);
		Assert.Equal(0.01f, Time.timeScale);
		// Level set MissionClear to 0, so clearing level 0 raises it to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("MissionClear"));
	}

	[Fact]
	public void ClearingAnEarlierLevelAgainKeepsMissionClear()
	{
		PlayerPrefs.SetInt("MissionClear", 3);
		// Start is called directly because Level would overwrite MissionClear with 0; the test
		// checks that a higher value survives clearing level 0.
		this.Start(new[] { "tap play", "wait 0.1", "tap level0", "wait 0.1" });
		this.Run(LevelTests.ClearLevel0.Split('|'));
		Assert.True(Game.Get("taskComp").activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("MissionClear"));
	}

	[Fact]
	public void RunningOutOfTimeFailsTheMissionAndReplayRestartsIt()
	{
		// 125.1 seconds is past level 0's limit; failure, like completion, slows time to 0.01.
		this.Level(0, "wait 125.1");
		Assert.True(Game.Get("taskFail").activeSelf);
		Assert.False(Game.Get("busSound").activeSelf);
		Assert.Equal("00 : 00", Game.Get<GUIText>("timer").text);
		Assert.False(Game.Get("HUD").activeSelf);
		Assert.False(Game.Get("text").activeSelf);
		Assert.False(Game.Get<GUITexture>("pause").enabled);
		Assert.False(Game.Get("mission0").activeSelf);
		Assert.Equal(0.01f, Time.timeScale);
		// Replay reloads level 0's scene and restores normal time.
		Assert.Contains("scene TheCity1", this.Run("tap failReplay"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheEndScreenSlowsTimeAndGoesHome()
	{
		string said = this.Clear("wait 0.1");
		Assert.False(Game.Get("bgMusic").activeSelf);
		Assert.Contains("taskComp plays taskComp", said);
		Assert.Equal(1f, AudioListener.volume);
		// A long wait on the end screen lowers the time scale further, from 0.01 to 0.001.
		this.Run("wait 100");
		Assert.Equal(0.001f, Time.timeScale);
		Assert.Contains("scene MainMenuTheCity", this.Run("tap compHome"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheEndSoundIsSilentWithSoundOff()
	{
		PlayerPrefs.SetInt("Sound", 1);
		Assert.Contains("taskComp stops", this.Clear("wait 0.1"));
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void NextLoadsTheNextLevel()
	{
		this.Clear();
		Assert.Contains("scene TheCity1", this.Run("tap compNext", "wait 0.1"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.True(Game.Get("mission1").activeSelf);
	}

	[Fact]
	public void PauseStopsTheGameAndResumeRestoresIt()
	{
		this.Level(0, "tap pause");
		Assert.True(Game.Get("pauseWindow").activeSelf);
		Assert.Equal(0f, AudioListener.volume);
		this.Run("wait 0.2");
		Assert.Equal(0.001f, Time.timeScale);
		Assert.False(Game.Get("HUD").activeSelf);
		Assert.False(Game.Get("text").activeSelf);
		Assert.False(Game.Get("missions").activeSelf);
		Assert.False(Game.Get<GUITexture>("pause").enabled);
		this.Run("tap resume");
		Assert.False(Game.Get("pauseWindow").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Game.Get("HUD").activeSelf);
		Assert.True(Game.Get("missions").activeSelf);
		Assert.True(Game.Get<GUITexture>("pause").enabled);
		// A resume tapped before the 0.2-second pause delay runs out must still win: after 0.3
		// seconds time runs at 1 and the HUD is still shown.
		this.Run("tap pause", "tap resume", "wait 0.3");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Game.Get("HUD").activeSelf);
	}

	[Fact]
	public void QuitAndReplayFromPauseRequestAnAd()
	{
		string said = this.Level(0, "tap pause", "wait 0.2", "tap quit");
		Assert.Contains("ad: showAdsAdmob", said);
		Assert.Contains("scene MainMenuTheCity", said);
		Assert.Equal(1f, Time.timeScale);
		// Level relaunches from the main menu, so one test can play two runs; the joined string
		// checks that the ad request is printed right before the scene load.
		Assert.Contains("ad: showAdsAdmob\nscene TheCity1", this.Level(0, "tap pause", "wait 0.2", "tap pauseReplay"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseIsIgnoredOnceTheGameIsOver()
	{
		this.Clear("tap pause");
		Assert.False(Game.Get("pauseWindow").activeSelf);
	}

	[Fact]
	public void TheHornSoundsOnlyWithSoundOn()
	{
		Assert.Contains("horn plays horn once", this.Level(0, "tap horn"));
		// The horn button returns to its unselected texture after a tap, while the siren's stays
		// selected until tapped again.
		Assert.Equal("horn_0", Game.Texture("horn"));
		PlayerPrefs.SetInt("Sound", 1);
		Assert.DoesNotContain("horn plays", this.Run("tap horn"));
	}

	[Fact]
	public void TheSirenTogglesAndItsButtonStaysSelected()
	{
		Assert.Contains("siren plays siren", this.Level(0, "tap siren"));
		Assert.Equal("siren_1", Game.Texture("siren"));
		Assert.Contains("siren stops", this.Run("tap siren"));
		Assert.Equal("siren_0", Game.Texture("siren"));
	}

	[Fact]
	public void TheHandbrakeToggles()
	{
		this.Level(0, "tap handbrake");
		CarControl bus = Game.Get<CarControl>("Bus");
		Assert.Equal(new[] { 0f, 1f, 1f }, new[] { bus.motorInput, bus.brakeInput, bus.handbrakeInput });
		this.Run("tap handbrake");
		// The first tap holds the bus; the second releases it with motorInput at -1.
		Assert.Equal(new[] { -1f, 0f, 0f }, new[] { bus.motorInput, bus.brakeInput, bus.handbrakeInput });
	}

	[Fact]
	public void TheCameraButtonRaisesChangeCam()
	{
		Assert.Contains("camera", this.Level(0, "tap camera"));
		// changeCam is static, which is why Game's constructor resets it before each test.
		Assert.True(ChangeCameraPosition.changeCam);
		Assert.Equal("camera_0", Game.Texture("camera"));
	}
}
