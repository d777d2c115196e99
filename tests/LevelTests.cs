// Race and free ride levels: start, countdown, HUD, placing, finish screen and pause (issue 7).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : EngineTest
{
	internal static void NoExceptions() { Assert.DoesNotContain(Host.Log, l => l.Contains("Exception:")); }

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
		Host.SetAxis("Vertical", 1f);
		var seen = new List<string>();
		Host.Run(0.5f);
		for (int i = 0; i < 5; i++)
		{
			Host.Run(1f);
			seen.Add(s.countdown.te.text + (s.audio.isPlaying ? ":" + s.audio.clip.name : ""));
			foreach (var b in new[] { s.player, s.ai1 })
				Assert.Equal((0f, 1000f, 1000f), (b.coll_rearWheel.motorTorque, b.coll_rearWheel.brakeTorque, b.coll_frontWheel.brakeTorque));
			Assert.Equal((0f, 0f), (s.player.aiScript.timeAi, s.clock.zaman));
		}
		Assert.Equal(new[] { "4", "3:uc", "2:iki", "1:bir", "G O:go" }, seen);
		Host.Run(1f);
		Assert.True(s.countdown.Basladi);
		Assert.False(s.gerisay.activeSelf);
		Assert.Equal(300f / 1.112f, s.player.coll_rearWheel.motorTorque, 2);
		Assert.Equal(0.9f * 300f, s.ai1.coll_rearWheel.motorTorque, 2);
		Assert.Equal(0f, s.ai1.coll_rearWheel.brakeTorque);
		Assert.InRange(s.clock.zaman, 0.3f, 0.6f);
		Assert.InRange(s.player.aiScript.timeAi, 0.3f, 0.6f);
		NoExceptions();
	}

	[Fact]
	public void HudShowsTheSpeedBelow150AndTheRaceTime()
	{
		var s = Race();
		var rb = s.player.GetComponent<Rigidbody>();
		rb.velocity = new Vector3(0, 0, 25f);
		Host.Step(2);
		Assert.Equal("90", s.start.hizGostergesi.text);
		rb.velocity = new Vector3(0, 0, 60f);
		Host.Step(2);
		Assert.Equal("149", s.start.hizGostergesi.text);
		rb.velocity = Vector3.zero;
		Host.Run(61f, 0.25f);
		float t = s.player.aiScript.timeAi;
		Assert.InRange(t, 61f, 62f);
		Assert.Equal(("01", "01", ((int)(t * 100f % 100)).ToString("00")), (s.start.dakikaTxt.text, s.start.saniyeTxt.text, s.start.saliseTxt.text));
		NoExceptions();
	}
}
