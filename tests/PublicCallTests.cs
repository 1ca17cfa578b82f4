/*
 * Calls the sound and effect singletons directly after loading a scene, and compares what they
 * print or spawn with the saved settings. Printed collects the output of a block, so an empty
 * string means no sound was played.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PublicCallTests : GameTest
{
	[Theory]
	[InlineData(0, "")]
	[InlineData(1, "sound: cannon\nsound: laser_shot\n")]
	public void EffectSoundsFollowTheSoundSetting(int soundEnable, string printed)
	{
		PlayerPrefs.SetInt("SoundEnable", soundEnable);
		Run("load Menu");
		// Both effect sounds depend only on SoundEnable, and with 0 nothing is printed at all.
		Assert.Equal(printed, Printed(() =>
		{
			SoundEffectsHelper.Instance.CannonSound();
			SoundEffectsHelper.Instance.MakePlayerShotLaserSound();
		}));
	}

	[Theory]
	[InlineData(0, "sound: click\n")]
	[InlineData(1, "sound: click\nsound: victory\nsound: lose\n")]
	public void VictoryAndLoseFollowTheMusicSetting(int musicEnable, string printed)
	{
		PlayerPrefs.SetInt("SoundEnable", 1);
		PlayerPrefs.SetInt("MusicEnable", musicEnable);
		Run("load Menu");
		// The click follows SoundEnable, which is 1 here, while victory and lose are printed only
		// when MusicEnable is 1.
		Assert.Equal(printed, Printed(() =>
		{
			SoundControlScript.Instance.MakeClickSound();
			SoundControlScript.Instance.VictorySound();
			SoundControlScript.Instance.LoseSound();
		}));
	}

	[Fact]
	public void ExplosionsAreChosenByKindAndLastTheirLifetime()
	{
		StartBattle();
		SpecialEffectsHelper.Instance.Explosion(new Vector3(1f, 2f, 0f), "Aircraft");
		SpecialEffectsHelper.Instance.Explosion(new Vector3(-7f, -2f, 0f), "Bunker");
		SpecialEffectsHelper.Instance.Explosion(new Vector3(0f, 0f, 0f), "Ship");
		// Counts only active root objects that have a particle system, in creation order.
		string Effects() => string.Join(" ", Engine.objects.Where(o => o.activeInHierarchy && o.transform.parent == null && o.GetComponent<ParticleSystem>() != null).Select(o => o.name));
		Assert.Equal("Smoke Fire BunkerFire", Effects());
		Assert.Equal(new Vector2(1f, 2f), (Vector2)Find("Smoke").transform.position);
		Assert.Equal("Sky", Find("Fire").GetComponent<Renderer>().sortingLayerName);

		SpecialEffectsHelper.Instance.Explosion(new Vector3(3f, -2f, 0f), "Tank");
		// The newest object is the tank's effect, which is placed on its own sorting layer.
		Assert.Equal("TankSmoke", Engine.objects.Last().GetComponent<Renderer>().sortingLayerName);
		Run("wait 1.5");
		// After 1.5 seconds only the bunker fire is still alive.
		Assert.Equal("BunkerFire", Effects());
	}
}
