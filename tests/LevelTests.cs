// Race and free ride levels: start, countdown, HUD, placing, finish screen and pause (issue 7).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Tests advance the host with Host.Step for frames and Host.Run for seconds; the countdown lasts
/// about six seconds before the race starts.
/// </summary>
public class LevelTests : EngineTest
{

	/// <summary>
	/// 6.5 s gets past the countdown, and asserting Basladi ensures that every caller begins
	/// mid-race.
	/// </summary>
	internal static LevelScene Race(string level = "lvl1")
	{
		var s = LevelScene.Load(level);
		Host.Run(6.5f);
		Assert.True(s.countdown.Basladi);
		return s;
	}

	[Fact]
	public void LevelStartShowsOnlyTheChosenBikeAndRider()
	{
		// Bike 2 with rider 3 gives rider index 2 * 8 + 3 = 19.
		var s = LevelScene.Load("lvl1", bike: 2, man: 3);
		Host.Step();
		Assert.True(s.player.Motor.activeSelf);
		Assert.Equal(new[] { 2 }, Enumerable.Range(0, 11).Where(a => s.bikes[a].gameObject.activeSelf));
		Assert.Equal(new[] { 19 }, Enumerable.Range(0, 88).Where(i => s.start.Adamlar[i].activeSelf));
		Assert.Same(s.rider, s.start.Adamlar[19].GetComponent<hareket>());
		NoExceptions();
	}

	[Fact]
	public void CountdownHoldsEveryBikeThenStartsTheRaceAndItsClock()
	{
		var s = LevelScene.Load();
		// Throttle is held down through the whole countdown; the loop checks that it gives no
		// drive until the start.
		Host.SetAxis("Vertical", 1f);
		var seen = new List<string>();
		// After this half second, each one-second sample falls between two countdown states, at
		// 1.5, 2.5 s and so on.
		Host.Run(0.5f);
		for (int i = 0; i < 5; i++)
		{
			Host.Run(1f);
			// The clip name is added only while the audio plays, so "4" appears without a sound
			// and the later states carry theirs.
			seen.Add(s.countdown.te.text + (s.audio.isPlaying ? ":" + s.audio.clip.name : ""));
			foreach (var b in new[] { s.player, s.ai1 })
				Assert.Equal((0f, 1000f, 1000f), (b.coll_rearWheel.motorTorque, b.coll_rearWheel.brakeTorque, b.coll_frontWheel.brakeTorque));
			Assert.Equal((0f, 0f), (s.player.aiScript.timeAi, s.clock.zaman));
		}
		Assert.Equal(new[] { "4", "3:uc", "2:iki", "1:bir", "G O:go" }, seen);
		Host.Run(1f);
		Assert.True(s.countdown.Basladi);
		Assert.False(s.gerisay.activeSelf);
		// After the start, the player's rear wheel gets 300 / 1.112 ≈ 269.78 and the first AI gets
		// 0.9 * 300 = 270, with its brake released.
		Assert.Equal(300f / 1.112f, s.player.coll_rearWheel.motorTorque, 2);
		Assert.Equal(0.9f * 300f, s.ai1.coll_rearWheel.motorTorque, 2);
		Assert.Equal(0f, s.ai1.coll_rearWheel.brakeTorque);
		// Run time so far is 0.5 + 5 + 1 = 6.5 s, so both timers are expected to be about half a
		// second past the start.
		Assert.InRange(s.clock.zaman, 0.3f, 0.6f);
		Assert.InRange(s.player.aiScript.timeAi, 0.3f, 0.6f);
		NoExceptions();
	}

	[Fact]
	public void HudShowsTheSpeedBelow150AndTheRaceTime()
	{
		var s = Race();
		var rb = s.player.GetComponent<Rigidbody>();
		// 25 m/s shows "90" (25 * 3.6); 60 m/s would be 216, but the text stops at "149", below
		// 150.
		rb.velocity = new Vector3(0, 0, 25f);
		Host.Step(2);
		Assert.Equal("90", s.start.hizGostergesi.text);
		rb.velocity = new Vector3(0, 0, 60f);
		Host.Step(2);
		Assert.Equal("149", s.start.hizGostergesi.text);
		rb.velocity = Vector3.zero;
		// After this run, timeAi passes a minute, so the minute and second fields both read "01".
		Host.Run(61f, 0.25f);
		float t = s.player.aiScript.timeAi;
		Assert.InRange(t, 61f, 62f);
		// The hundredths come from t * 100 % 100: t = 61.37 gives (int)(6137 % 100) = 37, shown as
		// "37".
		Assert.Equal(("01", "01", ((int)(t * 100f % 100)).ToString("00")), (s.start.dakikaTxt.text, s.start.saniyeTxt.text, s.start.saliseTxt.text));
		NoExceptions();
	}

	[Fact]
	public void PlacingComesFromTheRidersPathIndexes()
	{
		var s = Race();
		// AI 1 is at z 40 and AI 2 at z 20; the player at 10, 30 and then 50 is behind both,
		// between them, then ahead of both, giving "3rd", "2nd", "1st".
		s.ai1.transform.position = new Vector3(0, 0, 40);
		s.ai2.transform.position = new Vector3(0, 0, 20);
		var seen = new List<string>();
		foreach (float z in new[] { 10f, 30f, 50f })
		{
			s.player.transform.position = new Vector3(0, 0, z);
			Host.Step(4);
			seen.Add(s.placing.OyuncuDereceText.text);
		}
		Assert.Equal(new[] { "3rd", "2nd", "1st" }, seen);
		NoExceptions();
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(1, 0)]
	[InlineData(2, 1)]
	public void FinishScreenUsesTheControlLayoutAndPlaysItsMusicWhenMusicIsOn(int kontrol, int music)
	{
		PlayerPrefs.SetInt("kontrol", kontrol);
		PlayerPrefs.SetInt("music", music);
		var s = Race();
		// kontrol 0 shows SolSag, 2 shows Joys, and GazFren is shown for every layout except 2.
		Assert.Equal((kontrol == 0, kontrol == 2, kontrol != 2), (s.solSag.activeSelf, s.joys.activeSelf, s.gazFren.activeSelf));
		Assert.Equal(kontrol == 1 ? new Vector2(-1000, 116) : new Vector2(300, 50), ((RectTransform)s.gazFren.transform.Find("Down")).anchoredPosition);
		Assert.False(s.finishPanel.activeSelf);
		s.screen.isFinish = true;
		Host.Step();
		Assert.Equal((true, false), (s.finishPanel.activeSelf, s.hudPanel.activeSelf));
		// A music value of 0 means on, and only then does the looping "finish" clip play.
		Assert.Equal(music == 0, s.audio.isPlaying && s.audio.clip.name == "finish" && s.audio.loop);
		NoExceptions();
	}

	[Fact]
	public void FinishPanelHidesTheWatchedRewardAndOpensTheNextLevel()
	{
		var s = Race();
		// secilenLevel is set to 4 before the finish, so the next level opened is "lvl4".
		playerPrefsDegerleri.control.secilenLevel = 4;
		s.screen.isFinish = true;
		Host.Step();
		Assert.True(s.rewarded.activeSelf);
		s.screen.openRewardedAds();
		Host.Step();
		Assert.False(s.rewarded.activeSelf);
		s.screen.openNextLevel();
		Host.Step();
		// The loading canvas takes the finish panel's place first; the scene changes two frames
		// later.
		Assert.Equal((false, true), (s.finishPanel.activeSelf, s.loading.activeSelf));
		Host.Step(2);
		Assert.Equal("lvl4", SceneManager.GetActiveScene().name);
		Assert.NotSame(s, LevelScene.Current);
		// Opening the next level leaves raceControl at 0, unlike the second restart in the restart
		// test.
		Assert.Equal(0, playerPrefsDegerleri.control.raceControl);
		NoExceptions();
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void PauseFreezesAndMutesAndResumeRestoresTheVolumeOnlyWithSoundOn(int sound)
	{
		var s = LevelScene.Load(sound: sound);
		// Seven seconds gets past the countdown, so the clock is running when pause is pressed.
		Host.Run(7f);
		s.pause.Pausebutton();
		float time = s.clock.zaman;
		Host.Run(1f);
		// While paused, time scale and listener volume are 0, and the clock keeps its value
		// through a whole second.
		Assert.Equal((0f, 0f, true, time), (Time.timeScale, AudioListener.volume, s.pausePnl.activeSelf, s.clock.zaman));
		s.pause.ResumeGame();
		Host.Run(0.5f);
		// Resume brings the volume back to 1 only when "sound" is 0; with 1 it stays at 0.
		Assert.Equal((1f, sound == 0 ? 1f : 0f, false), (Time.timeScale, AudioListener.volume, s.pausePnl.activeSelf));
		Assert.True(s.clock.zaman > time);
		NoExceptions();
	}

	[Fact]
	public void RestartReloadsTheLevelThenGoesThroughTheRaceStartPastReplayRestartCount()
	{
		var s = Race();
		// The saved key and the session value are both 3, so the restart loads "lvl3" rather than
		// the "lvl1" that was running.
		PlayerPrefs.SetInt("secilenLevel", 3);
		playerPrefsDegerleri.control.secilenLevel = 3;
		// With replayRestartCount at 1, the first restart only reloads; the second, from the
		// reloaded scene, sets raceControl to 1 and reloads again.
		s.pause.replayRestartCount = 1;
		s.pause.Pausebutton();
		s.pause.restartGame();
		Host.Step();
		Assert.Equal(("lvl3", 1f, 1f), (SceneManager.GetActiveScene().name, Time.timeScale, AudioListener.volume));
		// The reload replaced Current, so the rest of the test uses the new scene's pause script.
		s = LevelScene.Current;
		Host.Step();
		s.pause.restartGame();
		Assert.Equal(1, playerPrefsDegerleri.control.raceControl);
		Host.Step(3);
		Assert.NotSame(s, LevelScene.Current);
		Assert.Equal("lvl3", SceneManager.GetActiveScene().name);
		NoExceptions();
	}

	[Fact]
	public void PauseMenuGoesToTheMainMenuReplaysOrBackToTheSingleRaceMenu()
	{
		var s = Race();
		s.pause.Pausebutton();
		s.pause.toMainMenu();
		Host.Step();
		Assert.Equal(("menu1", 1f), (SceneManager.GetActiveScene().name, Time.timeScale));
		// toMainMenu leaves levelfinishToSingleRaceMenu false, while levelToSingleRaceMenu below
		// sets it true.
		Assert.False(playerPrefsDegerleri.control.levelfinishToSingleRaceMenu);
		// A direct SceneManager load still fires the sceneLoaded handler, so Current is the
		// rebuilt level.
		SceneManager.LoadScene("lvl1");
		Host.Step(2);
		LevelScene.Current.pause.levelToSingleRaceMenu();
		Host.Step();
		Assert.Equal("menu1", SceneManager.GetActiveScene().name);
		Assert.True(playerPrefsDegerleri.control.levelfinishToSingleRaceMenu);
		SceneManager.LoadScene("lvl2");
		Host.Step(2);
		s = LevelScene.Current;
		s.pause.levelSonuReplayLevel();
		Host.Step(3);
		Assert.NotSame(s, LevelScene.Current);
		NoExceptions();
	}

	[Fact]
	public void FreeRidePausesResumesRestartsAndLeaves()
	{
		var s = LevelScene.Load("lvl_freeride2", sound: 1);
		// A free ride restart goes by the free ride level, so 3 here leads to "lvl_freeride3".
		PlayerPrefs.SetInt("freeridelvl", 3);
		playerPrefsDegerleri.control.freerideSecilenLevel = 3; // as the free ride menu sets both
		Host.Step();
		s.freePause.Pausebutton();
		Assert.Equal((0f, 0f, true), (Time.timeScale, AudioListener.volume, s.pausePnl.activeSelf));
		s.freePause.ResumeGame();
		// Sound is 1 here, so resume leaves the volume at 0.
		Assert.Equal((1f, 0f, false), (Time.timeScale, AudioListener.volume, s.pausePnl.activeSelf));
		s.freePause.Pausebutton();
		s.freePause.restartGame();
		Host.Step();
		Assert.Equal(("lvl_freeride3", 1f), (SceneManager.GetActiveScene().name, Time.timeScale));
		s = LevelScene.Current;
		Host.Step();
		s.freePause.levelSonuReplayLevel();
		// The menu's race start and free ride start objects are rebuilt on each "menu1" load, and
		// the replay asked for above runs through them.
		SceneManager.sceneLoaded += (scene, mode) => { if (scene.name == "menu1") { MenuParts.BuildRaceStart(); MenuParts.BuildFreeRideStart(); } };
		s.freePause.Pausebutton();
		s.freePause.toMainMenu();
		Host.Step();
		Assert.Equal(("menu1", 1f), (SceneManager.GetActiveScene().name, Time.timeScale));
		// Within a second of reaching the menu, the pending replay loads the free ride level
		// again.
		Host.Run(1f);
		Assert.Equal("lvl_freeride3", SceneManager.GetActiveScene().name); // the replay starts the free ride level again
		SceneManager.LoadScene("lvl_freeride1");
		Host.Step(2);
		LevelScene.Current.freePause.levelToSingleRaceMenu();
		Host.Step();
		Assert.Equal("menu1", SceneManager.GetActiveScene().name);
		Assert.True(playerPrefsDegerleri.control.levelfinishToSingleRaceMenu);
		NoExceptions();
	}
}
