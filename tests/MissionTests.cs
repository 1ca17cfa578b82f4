/*
 * Checks the mission map against the saved CurrentMission: which markers are open, what the detail
 * panel shows for main, time and support missions, and what the Play button hands to
 * PlayingManager. Stars, labels and rewards are read back as sprite and number strings.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	[Fact]
	public void MissionsUpToTheSavedOneAreOpen()
	{
		PlayerPrefs.SetInt("CurrentMission", 3);
		Run("load Missions");
		Assert.Equal("mission_open", SpriteOf("M3"));
		Assert.Equal("mission_locked", SpriteOf("M4"));
		Run("tap M4");
		// A locked marker opens no detail panel.
		Assert.Null(Find("MissionContent"));
	}

	[Fact]
	public void FirstLaunchOpensOnlyTheFirstMission()
	{
		Run("load Missions");
		Assert.Equal("mission_open", SpriteOf("M1"));
		Assert.Equal("mission_locked", SpriteOf("M2"));
	}

	[Fact]
	public void ChoosingAMainMissionShowsItsStarsLabelAndReward()
	{
		PlayerPrefs.SetInt("CurrentMission", 10);
		PlayerPrefs.SetInt("SoundEnable", 1);
		Run("load Missions");
		// Regex.Matches counts the click sounds, so one tap must print exactly one click.
		Assert.Single(Regex.Matches(Run("tap M1"), "sound: click"));
		Run("tap M5");
		Assert.Equal("star_on star_on star_on star_off star_off", Marks("MissionStars"));
		Assert.Equal("label_main", SpriteOf("MissionLabel"));
		Assert.Equal("2200", Number("Reward"));
	}

	[Theory]
	[InlineData("Mission_Time", "label_time", "140")]
	[InlineData("Mission_Support", "label_support", "175")]
	public void TimeAndSupportMissionsPayAPartOfTheCurrentMission(string button, string label, string reward)
	{
		PlayerPrefs.SetInt("CurrentMission", 3);
		Run("load Missions", "tap " + button);
		// Both side missions show two stars, and their reward is tied to the saved mission 3
		// rather than to a marker.
		Assert.Equal("star_on star_on star_off star_off star_off", Marks("MissionStars"));
		Assert.Equal(label, SpriteOf("MissionLabel"));
		Assert.Equal(reward, Number("Reward"));
	}

	[Fact]
	public void PlayStartsTheChosenBattle()
	{
		PlayerPrefs.SetInt("CurrentMission", 2);
		// The later tap on M2 replaces the support choice, so Play starts main mission 2.
		Run("load Missions", "tap Mission_Support", "tap M2", "tap button_Play");
		Assert.Equal("Playing", Engine.Scene);
		Assert.Equal(Mission.Mission2, PlayingManager.playingMission);
		Assert.Equal(MissionType.MainMission, PlayingManager.playingMissionType);
	}
}
