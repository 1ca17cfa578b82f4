/*
 * Plays the Playing scene through the GameTest helpers and checks the battle from outside: the
 * equipped bunker, the order of tank lanes, the aircraft limit, enemy fire, defeat and a won time
 * mission. RunUntil steps frames until a condition holds or a time limit passes. The checks read
 * sprites, hit points, Time.timeScale, PlayerPrefs and the printed sound lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests : GameTest
{
	static HealthScript Bunker => Find("Bunker").GetComponent<HealthScript>();

	/// <summary>
	/// The frame limit is seconds / 0.02, so 10 s allows 500 frames. The loop stops early once done
	/// holds, and the final assert fails if it never does.
	/// </summary>
	static void RunUntil(Func<bool> done, float seconds)
	{
		for (int frame = 0; frame < seconds / Engine.FrameTime && !done(); frame++)
			Engine.Frame();
		Assert.True(done());
	}

	[Fact]
	public void TheBunkerIsTheEquippedOneAndTankEnginesFollowTheSoundSetting()
	{
		PlayerPrefs.SetInt("CurrentEquipBunker", 2);
		StartBattle();
		Assert.Equal("bunker3", SpriteOf("Bunker"));
		Assert.Equal(3000f, Bunker.hp);
		RunUntil(() => Enemies("Tank").Length > 0, 10f);
		// Scripts on an object made during a frame get Start only on the next Frame, so one more
		// frame runs before the tank's AudioSource is read.
		Engine.Frame();
		Assert.False(Enemies("Tank")[0].GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void TheArmyTakesTheLanesInOrderAndLimitsTheAircraft()
	{
		StartBattle();
		Assert.Null(Find("Clock"));
		var tanks = new List<GameObject>();
		int mostAircraft = 0;
		for (int frame = 0; frame < 60f / Engine.FrameTime; frame++)
		{
			Engine.Frame();
			tanks.AddRange(Enemies("Tank").Where(t => !tanks.Contains(t)));
			mostAircraft = Math.Max(mostAircraft, Enemies("Aircraft").Length);
		}
		Assert.Equal(new[] { 3, 2, 4, 1, 5 }, tanks.Select(t => t.GetComponent<EnemyMoving>().movingLane));
		Assert.All(tanks, t => Assert.Equal(-4.4f + 0.8f * t.GetComponent<EnemyMoving>().movingLane, t.transform.position.y, 3));
		// Tanks stop between x -2.7 and -3.9, the clip end points for k = 1 to 5.
		Assert.All(tanks, t => Assert.InRange(t.transform.position.x, -3.91f, -2.69f));
		Assert.Equal(Constant.MaxPlayingAircraft, mostAircraft);
		Assert.Contains(Enemies("Aircraft"), a => a.transform.position.x != -12f);
	}

	[Fact]
	public void EnemiesInRangeFireAndTheirShotsHurtTheBunker()
	{
		PlayerPrefs.SetInt("SoundEnable", 1);
		StartBattle();
		string printed = Printed(() => RunUntil(() => Bunker.hp < 700f, 30f));
		Assert.Contains("sound: tank_shot", printed);
		// The hit points were 700 until one shot from a T1 tank landed.
		Assert.Equal(700f - Constant.EnemyDamage[(int)EnemyPrefab.T1], Bunker.hp);
	}

	[Fact]
	public void TheBattleIsLostWhenTheBunkerFalls()
	{
		PlayerPrefs.SetInt("SoundEnable", 1);
		StartBattle();
		string printed = Printed(() => RunUntil(() => Time.timeScale == 0f, 600f));
		Assert.True(Bunker.hp <= 0f);
		Assert.Contains("sound: bunker_explosion", printed);
		Assert.EndsWith("sound: lose\n", printed);
		Assert.NotNull(Find("BunkerFire"));
		Assert.Equal(0, PlayerPrefs.GetInt("CurrentMoney"));
		Vector3 tank = Enemies("Tank")[0].transform.position;
		// After the loss, five more seconds must leave the first tank where it was.
		Run("wait 5");
		Assert.Equal(tank, Enemies("Tank")[0].transform.position);
	}

	[Fact]
	public void ATimeMissionIsWonWhenTheClockRunsOut()
	{
		PlayerPrefs.SetInt("CurrentEquipBunker", 4);
		StartBattle("Mission_Time");
		// With bunker 4 equipped, the clock starts at 2:30. After 149 s it shows 0:01 and the game
		// still runs, and one more second brings 000 and stops time.
		Assert.Equal("230", Number("Clock"));
		Run("wait 149");
		Assert.Equal("001", Number("Clock"));
		Assert.Equal(1f, Time.timeScale);

		Assert.Contains("sound: victory", Run("wait 1"));
		Assert.Equal("000", Number("Clock"));
		Assert.Equal(0f, Time.timeScale);
		Assert.All(Enemies("Tank"), t => Assert.True(t.GetComponent<AudioSource>().mute));
		// The reward here is 250 / 5, which is 50.
		Assert.Equal(250 / 5, PlayerPrefs.GetInt("CurrentMoney"));
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentMission"));
	}
}
