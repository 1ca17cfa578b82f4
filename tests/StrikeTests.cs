/*
 * Plays battles frame by frame through Engine to check shooting, enemy kills, the cannon and
 * bomber strikes and a full victory. UntilTheLanesAreFull and FightToTheEnd are bounded loops that
 * step frames until a condition holds, so a battle that never reaches the condition ends the loop
 * instead of running forever. Expected numbers come from the Constant tables, indexed by gun,
 * level and enemy kind.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StrikeTests : GameTest
{
	static GameObject[] Tanks => Enemies("Tank");

	/// <summary>Runs until all five lanes hold a tank that has stopped in range.</summary>
	static void UntilTheLanesAreFull()
	{
		// Runs at most 3000 frames, and stops once five tanks exist and none of them is still
		// playing its animation.
		for (int frame = 0; frame < 3000 && !(Tanks.Length == 5 && Tanks.All(t => !t.GetComponent<Animation>().isPlaying)); frame++)
			Engine.Frame();
	}

	[Theory]
	[InlineData(0, "gun_shot")]
	[InlineData(2, "rocket_shot")]
	[InlineData(4, "laser_shot")]
	public void ATapInTheFieldFiresTheEquippedGun(int gun, string sound)
	{
		PlayerPrefs.SetInt("SoundEnable", 1);
		PlayerPrefs.SetString("SavedWeaponLevel", "22222");
		PlayerPrefs.SetInt("CurrentEquipWeapon", gun);
		StartBattle();
		Run("tap Button_Bomber");
		// Tapping the strike button fires no shot.
		Assert.Null(Find("Shot"));

		Assert.Contains("sound: " + sound, Run("tap 0 -1"));
		// A second tap right away fires nothing, so only one active Shot exists.
		Assert.DoesNotContain("sound: " + sound, Run("tap 0 -1"));
		GameObject shot = Assert.Single(Engine.objects, o => o.name == "Shot" && o.activeInHierarchy);
		Assert.Equal("shot" + (gun + 1), SpriteOf("Shot"));
		// The level string "22222" puts every gun at level 2, which is column 1 of WeaponDame.
		Assert.Equal(Constant.WeaponDame[gun][1], shot.GetComponent<ShotScript>().damage);
		Assert.Equal(Constant.BulletSpeed[gun], shot.GetComponent<Rigidbody2D>().velocity.x, 3);
		Assert.Equal(0f, shot.GetComponent<Rigidbody2D>().velocity.y, 3);
	}

	[Fact]
	public void AnEnemyShotDownPaysAndFreesItsLane()
	{
		StartBattle();
		UntilTheLanesAreFull();
		GameObject tank = Tanks.First(t => t.GetComponent<EnemyMoving>().movingLane == 4);
		HealthScript health = tank.GetComponent<HealthScript>();
		Vector3 target = tank.transform.position;
		Run($"tap {target.x} {target.y}", "wait 0.5");
		// One hit takes column 0 of WeaponDame for gun 0 off the tank's EnemyHP[0].
		Assert.Equal(Constant.EnemyHP[0] - Constant.WeaponDame[0][0], health.hp);

		Run($"tap {target.x} {target.y}", "wait 0.5", $"tap {target.x} {target.y}", "wait 0.5");
		// Unity's overloaded == reports the destroyed tank as null after three hits.
		Assert.True(tank == null);
		Assert.Equal(Constant.EnemyMoney[0], PlayerPrefs.GetInt("CurrentMoney"));
		Assert.NotNull(Find("Smoke"));
		Run("wait 6");
		// Within six seconds a new tank fills lane 4 again.
		Assert.Contains(Tanks, t => t.GetComponent<EnemyMoving>().movingLane == 4);
	}

	[Theory]
	[InlineData("Button_Cannon", "cannon", "CannonArea", "cannon_used")]
	[InlineData("Button_Bomber", "bomber_flying", "BombArea", "bomber_used")]
	public void AStrikeBlastsTheFieldOncePerBattle(string button, string sound, string area, string usedSprite)
	{
		PlayerPrefs.SetInt("SoundEnable", 1);
		StartBattle();
		UntilTheLanesAreFull();
		Assert.StartsWith("sound: " + sound + "\n", Run("tap " + button));
		Assert.Equal(usedSprite, SpriteOf(button));
		Assert.Null(Find(area));

		string blasts = "", printed = "";
		// The first blast comes after 0.95 s and one more follows every 0.3 s, so the active count
		// grows 1, 2, 3, 4, each with a bomb sound.
		foreach (string wait in new[] { "wait 0.95", "wait 0.3", "wait 0.3", "wait 0.3" })
		{
			printed += Run(wait);
			blasts += Engine.objects.Count(o => o.name.StartsWith("Blast") && o.activeInHierarchy);
		}
		Assert.Equal("1234", blasts);
		Assert.Equal(4, printed.Split("sound: bomb\n").Length - 1);
		// The strike destroys all five tanks and pays EnemyMoney[0] for each one.
		Assert.Equal(5 * Constant.EnemyMoney[0], PlayerPrefs.GetInt("CurrentMoney"));
		Run("wait 0.8");
		Assert.Null(Find(area));

		// A second tap in the same battle plays neither the strike nor any blast.
		printed = Run("tap " + button, "wait 1.5");
		Assert.DoesNotContain("sound: " + sound, printed);
		Assert.DoesNotContain("sound: bomb", printed);
	}

	/// <summary>Fires at the first enemy in view, aiming ahead of a moving one, until the battle ends.</summary>
	static void FightToTheEnd()
	{
		for (int frame = 0; frame < 30000 && Time.timeScale > 0f; frame++)
		{
			// Picks the first active tank or aircraft the main camera can see, and notes its
			// position before the frame.
			GameObject enemy = Engine.objects.FirstOrDefault(o => (o.tag == "Tank" || o.tag == "Aircraft") && o.activeInHierarchy && o.GetComponent<SpriteRenderer>().IsVisibleFrom(Camera.main));
			Vector3 before = enemy == null ? default : enemy.transform.position;
			Engine.Frame();
			if (enemy == null)
				continue;
			Vector3 now = enemy.transform.position;
			float flight = Vector2.Distance(now, Find("BunkerGun").transform.position) / Constant.BulletSpeed[4];
			// Leads the target by its per-frame movement scaled by the bullet's flight time. For
			// example, moving 0.1 in a 0.02 s frame is 5 units/s, and 10 units at bullet speed 20
			// takes 0.5 s, so the tap lands 2.5 units ahead.
			Engine.Tap(now + (now - before) * (flight / Engine.FrameTime));
		}
	}

	[Theory]
	[InlineData("M1", 250, 2)]
	[InlineData("Mission_Support", 250 / 4, 1)]
	public void DestroyingTheWholeArmyWinsTheMission(string mission, int reward, int unlocked)
	{
		PlayerPrefs.SetInt("MusicEnable", 1);
		PlayerPrefs.SetInt("CurrentEquipBunker", 4);
		PlayerPrefs.SetString("SavedWeaponLevel", "10005");
		PlayerPrefs.SetInt("CurrentEquipWeapon", 4);
		StartBattle(mission);
		string printed = Printed(FightToTheEnd);
		Assert.EndsWith("sound: victory\n", printed);
		Assert.Equal(0f, Time.timeScale);
		// The army is 15 enemies of kind 0, 5 of kind 1, 7 of kind 5 and 4 of kind 6.
		int armyMoney = 15 * Constant.EnemyMoney[0] + 5 * Constant.EnemyMoney[1] + 7 * Constant.EnemyMoney[5] + 4 * Constant.EnemyMoney[6];
		Assert.Equal(armyMoney + reward, PlayerPrefs.GetInt("CurrentMoney"));
		// Winning M1 raises CurrentMission to 2, while the support mission pays a quarter of 250
		// and unlocks nothing.
		Assert.Equal(unlocked, PlayerPrefs.GetInt("CurrentMission"));
	}
}
