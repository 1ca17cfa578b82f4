/*
 * Drives the menu scene through scripted taps and reloads, and checks the saved music and sound
 * flags, the toggle sprites, the credit and help panels and the camera aspect. Each test loads the
 * menu itself. Reloading partway through a test shows whether the menu reads back from PlayerPrefs
 * what an earlier tap saved.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MusicToggleMutesSavesAndIsLoadedOnTheNextStart()
	{
		Run("load Menu");
		Assert.Equal("music_on", SpriteOf("ToggleButtonMusic"));
		// On a first load the music flag is already stored as 1, while the sound toggle in the
		// next test starts off.
		Assert.Equal(1, PlayerPrefs.GetInt("MusicEnable"));

		Run("tap ToggleButtonMusic");
		Assert.Equal("music_off", SpriteOf("ToggleButtonMusic"));
		Assert.Equal(0, PlayerPrefs.GetInt("MusicEnable"));
		Assert.True(Find("BGSound").GetComponent<AudioSource>().mute);

		// Reloading checks that the off state and the mute are read back from the saved 0.
		Run("load Menu");
		Assert.Equal("music_off", SpriteOf("ToggleButtonMusic"));
		Assert.True(Find("BGSound").GetComponent<AudioSource>().mute);

		Run("tap ToggleButtonMusic");
		Assert.Equal(1, PlayerPrefs.GetInt("MusicEnable"));
		Assert.False(Find("BGSound").GetComponent<AudioSource>().mute);
	}

	[Fact]
	public void SoundToggleSwitchesTheSoundObjectAndTheClickSound()
	{
		Run("load Menu");
		Assert.Equal("sound_off", SpriteOf("ToggleButtonSound"));

		// The sound flag is checked only after a reload, and Click shows whether a click is
		// printed under the new setting.
		Run("tap ToggleButtonSound", "load Menu");
		Assert.Equal(1, PlayerPrefs.GetInt("SoundEnable"));
		Assert.Equal("sound_on", SpriteOf("ToggleButtonSound"));
		Assert.Contains("sound: click", Click());

		Run("tap ToggleButtonSound");
		// Turning sound off removes the Sound object at once, before any reload.
		Assert.Null(Find("Sound"));
		Run("load Menu");
		Assert.Equal(0, PlayerPrefs.GetInt("SoundEnable"));
		Assert.DoesNotContain("sound:", Click());
	}

	string Click() => Printed(() => SoundControlScript.Instance.MakeClickSound());

	[Fact]
	public void CreditsOpenAndClose()
	{
		Run("load Menu");
		Assert.Null(Find("CreditScreen"));
		Run("tap button_Credit");
		Assert.NotNull(Find("CreditScreen"));
		Run("tap Close");
		Assert.Null(Find("CreditScreen"));
	}

	[Fact]
	public void HelpOpensPagesThroughItsPicturesAndCloses()
	{
		Run("load Menu", "tap button_Help");
		Assert.NotNull(Find("HelpPanel"));
		string pages = "";
		// Four taps through three help pictures wrap back to help1.
		for (int i = 0; i < 4; i++)
		{
			Run("tap Next");
			pages += SpriteOf("HelpScreen") + " ";
		}
		Assert.Equal("help1 help2 help3 help1 ", pages);
		Run("tap Close");
		Assert.Null(Find("HelpPanel"));
	}

	[Theory]
	[InlineData(1920, 1080, 16f / 9f)]
	[InlineData(1024, 768, 40f / 30f)]
	[InlineData(1280, 800, 16f / 10f)]
	[InlineData(800, 480, 15f / 10f)]
	public void CameraAspectFollowsTheScreen(int width, int height, float aspect)
	{
		Screen.currentResolution = new Resolution { width = width, height = height };
		Run("load Menu");
		// The expected value is not always the raw ratio: 800x480 is 5/3 but expects 1.5.
		Assert.Equal(aspect, Camera.main.aspect);
		// Puts the 1920x1080 resolution back so later tests see it.
		Screen.currentResolution = new Resolution { width = 1920, height = 1080 };
	}
}
