// The start program's scenes, built from code as the Unity editor would hold them: the objects,
// the scripts on them with their fields, and blank sprites and clips named after what they stand
// for. The camera shows x from -8.9 to 8.9 and y from -5 to 5 on a 16:9 screen.
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds the builders of the five scenes. Each calls Base first, then makes its own objects and
/// fills the scripts' fields directly, as the editor's inspector would.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Every Base call sets these, and Menu reads them right after its own Base call, so they
	/// always point at the objects of the scene being built.
	/// </summary>
	static Transform sound, bgSound;

	public static void Register()
	{
		// Engine.Load and Application.LoadLevel find a builder only under these exact keys. An
		// unknown name makes Load throw from the dictionary lookup.
		Engine.Scenes["Menu"] = Menu;
		Engine.Scenes["GunShop"] = GunShop;
		Engine.Scenes["BunkerShop"] = BunkerShop;
		Engine.Scenes["Missions"] = Missions;
		Engine.Scenes["Playing"] = Playing;
	}

	/// <summary>
	/// Makes a named object at a local position, under a parent if one is given. A sprite name adds
	/// a SpriteRenderer showing a new sprite of that name, and collider adds a Collider2D, whose
	/// size some callers change afterwards. With no parent, the local position is also the world
	/// position.
	/// </summary>
	static GameObject Obj(string name, Transform parent = null, float x = 0f, float y = 0f, string sprite = null, bool collider = false)
	{
		var o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, 0f);
		if (sprite != null)
			o.AddComponent<SpriteRenderer>().sprite = new Sprite(sprite);
		if (collider)
			o.AddComponent<Collider2D>();
		return o;
	}

	/// <summary>
	/// Makes one new sprite per name, in the order given, so index 0 is the first name:
	/// Sprites("bought", "not_bought")[1] is not_bought.
	/// </summary>
	static Sprite[] Sprites(params string[] names) => names.Select(n => new Sprite(n)).ToArray();

	/// <summary>digit0 to digit9, then the blank that clears a place.</summary>
	static Sprite[] Digits() => Sprites(Enumerable.Range(0, 10).Select(i => "digit" + i).Append("blank").ToArray());

	/// <summary>A row of places named name1, name2…, each with a sprite, under the parent.</summary>
	static Transform[] Row(string name, Transform parent, int count, float x, float y, float step, string sprite, bool collider = false) =>
		Enumerable.Range(0, count).Select(i => Obj(name + (i + 1), parent, x + i * step, y, sprite, collider).transform).ToArray();

	/// <summary>
	/// The battle tests expect these clip names in the printed output, as in sound: tank_shot.
	/// </summary>
	static AudioClip Clip(string name) => new AudioClip(name);

	static T With<T>(GameObject o) where T : Component, new() => o.AddComponent<T>();

	/// <summary>What every scene begins with: the saved data, the camera and the sounds.</summary>
	static void Base()
	{
		// TempUserData is added before GameManager, and Engine.Wake sends Awake in the order the
		// components were added, so TempUserData wakes first.
		var manager = Obj("GameManager");
		With<TempUserData>(manager);
		With<GameManager>(manager);

		var camera = Obj("Main Camera");
		camera.transform.position = new Vector3(0f, 0f, -10f);
		// Camera.main finds a camera only by this tag on an active object, and Engine.Tap turns
		// tap points into screen points through Camera.main.
		camera.tag = "MainCamera";
		With<Camera>(camera);
		With<ResolutionScript>(camera);

		var soundObject = Obj("Sound");
		sound = soundObject.transform;
		var effects = With<SoundEffectsHelper>(soundObject);
		effects.enemyExplosionSound = Clip("enemy_explosion");
		effects.bunkerExplosionSound = Clip("bunker_explosion");
		effects.playerShotGunSound = Clip("gun_shot");
		effects.playerShotRocketSound = Clip("rocket_shot");
		effects.playerShotLaserSound = Clip("laser_shot");
		effects.bomberSound = Clip("bomb");
		effects.cannonSound = Clip("cannon");
		effects.enemyTankShotSound = Clip("tank_shot");
		effects.enemyAircraftShotSound = Clip("aircraft_shot");
		effects.bomberFlyingSound = Clip("bomber_flying");
		// The music source hangs under Sound, and its transform is kept in bgSound for the menu's
		// music toggle.
		var music = Obj("BGSound", sound);
		bgSound = music.transform;
		With<AudioSource>(music);
		With<BGSoundScript>(music);

		var control = With<SoundControlScript>(Obj("SoundControl"));
		control.clickSound = Clip("click");
		control.victory = Clip("victory");
		control.lose = Clip("lose");
	}

	static void Menu()
	{
		Base();
		// Each toggle's sprite array holds the on look at index 0 and the off look at 1, which
		// matches the on sprites the two buttons start with.
		var toggle = With<ToggleSoundScript>(Obj("SoundToggle"));
		toggle.toggleButton = Obj("ToggleButtonMusic", null, -6f, -4f, "music_on", true).transform;
		toggle.toggleButtonSound = Obj("ToggleButtonSound", null, -4.5f, -4f, "sound_on", true).transform;
		toggle.bgSound = bgSound;
		toggle.sound = sound;
		toggle.toggleButtonSprite = Sprites("music_on", "music_off");
		toggle.toggleButtonSoundSprite = Sprites("sound_on", "sound_off");

		var credit = With<CreditScript>(Obj("button_Credit", null, 4.5f, -4f, "button_credit", true));
		credit.creditScreen = Obj("CreditScreen", null, 0f, 0f, "credits").transform;
		Obj("Close", credit.creditScreen, 3f, 3f, "close", true);

		var helpPanel = Obj("HelpPanel", null, 0f, 0f, "help_panel").transform;
		var help = With<HelpScript>(Obj("HelpControl"));
		help.help = helpPanel;
		// HelpScreen starts on help1, the first of the three page sprites given to the script.
		help.helpScreen = Obj("HelpScreen", helpPanel, 0f, 0f, "help1").transform;
		help.helpSprite = Sprites("help1", "help2", "help3");
		Obj("Next", helpPanel, 3f, -3f, "next", true);
		Obj("Close", helpPanel, 3f, 3f, "close", true);
		With<HelpButtonScript>(Obj("button_Help", null, 6f, -4f, "button_help", true)).help = helpPanel;
	}

	/// <summary>The money at the top left of a shop.</summary>
	static void UserMoney()
	{
		var money = With<UserMoneyScript>(Obj("UserMoney", null, -8f, 4.5f));
		// The places start 0.5 right of the anchor at x -8 and step by 0.4, so Money1 to Money7
		// sit at world x -7.5, -7.1 and so on up to -5.1.
		money.number = Row("Money", money.transform, 7, 0.5f, 0f, 0.4f, "blank");
		money.image = Digits();
	}

	static void GunShop()
	{
		Base();
		var guns = With<WeaponManagerScript>(Obj("GunList"));
		// Icons G1 to G5 stand at x -7, -5.5, -4, -2.5 and -1. No field holds them; they are only
		// children of GunList. The bought row below them at y 2.2 and the equipped row above at y
		// 3.8 use the same columns, so place n of each row lines up with icon n.
		Row("G", guns.transform, 5, -7f, 3f, 1.5f, "gun_icon", true);
		var bought = With<BoughtControlScript>(Obj("BoughtMarks"));
		bought.checkBought = Row("Bought", bought.transform, 5, -7f, 2.2f, 1.5f, "blank");
		bought.checkSprite = Sprites("bought", "not_bought");
		var equipped = With<CheckControlScript>(Obj("EquippedMarks"));
		equipped.check = Row("Equipped", equipped.transform, 5, -7f, 3.8f, 1.5f, "blank");
		equipped.checkSprite = Sprites("equipped", "not_equipped");

		var content = With<GunContentScript>(Obj("GunContent"));
		guns.gunContent = content.transform;
		content.gunDisplay = Obj("GunDisplay", content.transform, 4f, 2f, "blank").transform;
		content.gunDisplaySprite = Sprites("gun1", "gun2", "gun3", "gun4", "gun5");

		var price = With<GunMoneyScript>(Obj("GunPrice", null, 2f, 0f));
		price.number = Row("Price", price.transform, 7, 0f, 0f, 0.4f, "blank");
		price.image = Digits();
		// Both buttons start with the blank sprite. The buy button has three looks (buy, upgrade,
		// max) and the equip button has two.
		price.btnBuy = Obj("button_Buy", null, 2f, -3f, "blank", true).transform;
		price.btnEquip = Obj("button_Equip", null, 5f, -3f, "blank", true).transform;
		price.btnBuySprite = Sprites("button_buy", "button_upgrade", "button_max");
		price.btnEquipSprite = Sprites("button_equip", "button_equip_off");

		var stars = With<GunStarScript>(Obj("GunStars"));
		stars.star = Row("Star", stars.transform, 5, 2f, 1f, 0.5f, "blank");
		stars.starSprite = Sprites("star_on", "star_off");

		// Bar returns green bar, anchor, red bar in that order, and the deconstruction must keep
		// that order to fill the right fields.
		var damage = With<GunDamageBarScript>(Obj("DamageBar", null, -6f, -1f));
		(damage.greenBar, damage.anchor, damage.redBar) = Bar(damage.transform);
		var rate = With<GunRateBarScript>(Obj("RateBar", null, -6f, -2f));
		(rate.greenBar, rate.anchor, rate.redBar) = Bar(rate.transform);

		UserMoney();
	}

	/// <summary>
	/// Both bars sit 0.5 right of the bar's origin, one over the other, while the anchor stays at
	/// the origin.
	/// </summary>
	static (Transform, Transform, Transform) Bar(Transform bar) =>
		(Obj("GreenBar", bar, 0.5f, 0f, "bar_green").transform, Obj("Anchor", bar).transform, Obj("RedBar", bar, 0.5f, 0f, "bar_red").transform);

	static void BunkerShop()
	{
		Base();
		var bunkers = With<BunkerManagerScript>(Obj("BunkerList"));
		// These repeat the gun shop's columns from x -7 to -1, but the bunker shop has no bought
		// row.
		Row("B", bunkers.transform, 5, -7f, 3f, 1.5f, "bunker_icon", true);
		var equipped = With<CheckControlBunkerScript>(Obj("EquippedMarks"));
		equipped.check = Row("Equipped", equipped.transform, 5, -7f, 3.8f, 1.5f, "blank");
		equipped.checkSprite = Sprites("equipped", "not_equipped");

		var display = With<BunkerDisplayScript>(Obj("BunkerContent"));
		bunkers.BunkerContent = display.transform;
		display.bunkerDisplay = Obj("BunkerDisplay", display.transform, 4f, 2f, "blank").transform;
		display.bunkerDisplaySprite = Sprites("bunker1", "bunker2", "bunker3", "bunker4", "bunker5");

		var hp = With<BunkerHPDisplayScript>(Obj("BunkerHP", null, 2f, 0f));
		hp.number = Row("HP", hp.transform, 7, 0f, 0f, 0.4f, "blank");
		hp.image = Digits();

		var price = With<BunkerMoneyScript>(Obj("BunkerPrice", null, 2f, -1.5f));
		price.number = Row("Price", price.transform, 7, 0f, 0f, 0.4f, "blank");
		price.image = Digits();
		price.btnUpgrade = Obj("button_Upgrade", null, 3f, -3f, "blank", true).transform;
		// Index 0 is the buy look and index 1 the owned look.
		price.btnSprite = Sprites("button_buy", "button_owned");

		UserMoney();
	}

	static void Missions()
	{
		Base();
		// The one panel that every mission button points to. Its children are built first, and the
		// panel is switched off only at the end.
		var content = Obj("MissionContent", null, 5f, 0f, "mission_panel");
		With<MissionContentScript>(content);
		var stars = With<StarScript>(Obj("MissionStars", content.transform, -1f, 2f));
		stars.star = Row("Star", stars.transform, 5, 0f, 0f, 0.5f, "blank");
		stars.starSprite = Sprites("star_on", "star_off");
		var label = With<SupportControlScript>(Obj("MissionLabel", content.transform, 0f, 1f, "blank"));
		label.supportText = label.transform;
		label.supportTextSprite = Sprites("label_time", "label_support", "label_main");
		var reward = With<NumberScript>(Obj("Reward", content.transform, -1f, 0f));
		reward.number = Row("Reward", reward.transform, 7, 0f, 0f, 0.4f, "blank");
		reward.image = Digits();
		Obj("button_Play", content.transform, 0f, -3f, "button_play", true);
		// Engine.Load wakes only objects that are active in the hierarchy, so the panel and all
		// its children stay unawoken until something activates the panel.
		content.SetActive(false);

		// M1 to M5 fill the top row at y 2.5 and M6 to M10 the row at y 0.5, with x = -7.5 + ((i −
		// 1) mod 5) × 2. So M1 is at -7.5, M5 at 0.5, and M6 goes back to -7.5.
		for (int i = 1; i <= 10; i++)
			MissionButton("M" + i, (Mission)i, MissionType.MainMission, -7.5f + (i - 1) % 5 * 2f, i <= 5 ? 2.5f : 0.5f, content.transform);
		// The time and support buttons both pass mission number 0 and differ only by their type.
		MissionButton("Mission_Time", 0, MissionType.TimeMission, -6f, -3f, content.transform);
		MissionButton("Mission_Support", 0, MissionType.SupportMission, -2f, -3f, content.transform);
	}

	static void MissionButton(string name, Mission number, MissionType type, float x, float y, Transform content)
	{
		// Every button gets its own pair of sprites, open at index 0 and locked at 1, and all of
		// them share the one content panel.
		var mission = With<MissionManager>(Obj(name, null, x, y, "blank", true));
		mission.MissionNum = number;
		mission.PlayingMissionType = type;
		mission.missionContent = content;
		mission.missionColour = Sprites("mission_open", "mission_locked");
	}

	/// <summary>A particle system: a prefab, or a part of the parent given.</summary>
	static ParticleSystem Particles(string name, float lifetime, Transform parent = null)
	{
		var o = Obj(name, parent);
		// A particle object with no parent is marked as a prefab. One with a parent belongs to
		// that parent's tree and is copied along with it.
		if (parent == null)
			Engine.Prefab(o);
		With<Renderer>(o);
		var particles = With<ParticleSystem>(o);
		particles.startLifetime = lifetime;
		return particles;
	}

	/// <summary>The four blasts of a strike area, their colliders off until the strike turns them on.</summary>
	static Transform[] Blasts(Transform area) => new[] { (-0.8f, -1f), (0.8f, 1f), (-0.8f, 1f), (0.8f, -1f) }.Select((p, i) =>
	{
		var blast = Obj("Blast" + (i + 1), area, p.Item1, p.Item2, "blast", true);
		blast.collider2D.size = new Vector2(1.8f, 2f);
		blast.collider2D.enabled = false;
		return blast.transform;
	}).ToArray();

	/// <summary>The shot prefab that the enemies' and the bunker's guns copy.</summary>
	static Transform Shot()
	{
		// Engine.Prefab returns the same object it marks, so o is the shot itself.
		var o = Engine.Prefab(Obj("Shot", null, 0f, 0f, "enemy_bullet", true));
		o.collider2D.size = new Vector2(0.3f, 0.3f);
		With<Rigidbody2D>(o);
		var shot = With<ShotScript>(o);
		shot.enemyWeaponSprite = Sprites("enemy_bullet", "enemy_rocket");
		shot.bunkerWeaponSprite = Sprites("shot1", "shot2", "shot3", "shot4", "shot5");
		Obj("EnemyRocketFire", o.transform, 0.3f, 0f, "rocket_fire");
		Obj("RocketFire", o.transform, -0.3f, 0f, "rocket_fire");
		// The trail has a parent, so it is not a prefab of its own but travels in every copy of
		// the shot.
		shot.particleSystem = Particles("Trail", 0.2f, o.transform);
		return o.transform;
	}

	/// <summary>
	/// An enemy prefab. A tank's clips bring it in from the right along its lane (lane 1 lowest) and
	/// stop it in range of the bunker; an aircraft's clips fly it across the sky.
	/// </summary>
	static Transform Enemy(EnemyPrefab index, Transform shot, Transform target)
	{
		// Everything up to T5 counts as a tank. A tank's sprite is tank(index + 1), so index 0
		// gives tank1; an aircraft's is aircraft(index − 4), so index 5 gives aircraft1.
		bool isTank = index <= EnemyPrefab.T5;
		// The prefab waits at x 12, past the right edge of the view.
		var o = Engine.Prefab(Obj(index.ToString(), null, 12f, 0f, isTank ? "tank" + (1 + (int)index) : "aircraft" + ((int)index - 4), true));
		o.tag = isTank ? "Tank" : "Aircraft";
		var animation = With<Animation>(o);
		// For each k from 1 to 5, a tank gets one clip per lane, from x 10 to x -2.4 − 0.3k at
		// height -4.4 + 0.8 × lane, with 5 + 0.5k as the last argument. For example,
		// Tank_Ani_L3_02 runs from (10, -2.0) to (-3.0, -2.0) with 6. The && isTank test skips the
		// lane loop for aircraft.
		for (int k = 1; k <= 5; k++)
		{
			for (int lane = 1; lane <= 5 && isTank; lane++)
				animation.AddClip("Tank_Ani_L" + lane + "_0" + k, new Vector3(10f, -4.4f + 0.8f * lane, 0f), new Vector3(-2.4f - 0.3f * k, -4.4f + 0.8f * lane, 0f), 5f + 0.5f * k);
			// F_Ani_01 to F_Ani_05 cross from x 11 to -11 at heights 1.0 to 3.0, with 5.5 to 7.5
			// as the last argument. F_Ani_06 to F_Ani_10 cross back at the same heights with 6.5
			// to 8.5. Tanks get these clips too.
			animation.AddClip("F_Ani_0" + k, new Vector3(11f, 0.5f + 0.5f * k, 0f), new Vector3(-11f, 0.5f + 0.5f * k, 0f), 5f + 0.5f * k);
			animation.AddClip("F_Ani_" + (k + 5).ToString("00"), new Vector3(-11f, 0.5f + 0.5f * k, 0f), new Vector3(11f, 0.5f + 0.5f * k, 0f), 6f + 0.5f * k);
		}
		var enemy = With<EnemyScript>(o);
		// Every enemy gets the same ShootingDistance object, which is placed at the bunker's
		// position.
		enemy.shootingDistance = target;
		enemy.EnemyIndex = index;
		enemy.EnemyType = isTank ? EnemyType.Tank : EnemyType.AirCraft;
		With<EnemyMoving>(o);
		With<HealthScript>(o).isEnemy = true;
		if (isTank)
		{
			// Only tanks carry an AudioSource and a TankSoundScript; aircraft have neither.
			With<AudioSource>(o);
			With<TankSoundScript>(o).tank = o.transform;
		}
		// The weapon sits 0.6 to the left, the side the tanks travel toward, and copies the one
		// shared shot prefab.
		With<EnemyWeaponScript>(Obj("Weapon", o.transform, -0.6f, 0f)).shotPrefab = shot;
		return o.transform;
	}

	static void Playing()
	{
		Base();
		var effects = With<SpecialEffectsHelper>(Obj("SpecialEffects"));
		// These particle objects have no parent, so they become prefabs: templates, not objects in
		// the running scene.
		effects.smokeEffect = Particles("Smoke", 1f);
		effects.fireEffect = Particles("Fire", 0.8f);
		effects.bunkerFireEffect = Particles("BunkerFire", 3f);
		var bulletEffect = With<BulletEffectScript>(Obj("BulletEffect"));
		bulletEffect.particleSystem = Particles("BulletHit", 0.3f);
		bulletEffect.particleSystemEnemy = Particles("EnemyBulletHit", 0.3f);
		Transform shot = Shot();

		var bunker = Obj("Bunker", null, -7f, -2f, "bunker1", true);
		// The bunker's collider is 3 by 6, centred on the same point as ShootingDistance.
		bunker.collider2D.size = new Vector2(3f, 6f);
		var bunkerSprite = With<BunkerSprite>(bunker);
		bunkerSprite.isBunker_P1 = true;
		// Both sprite fields get the same array, with bunker1 to bunker5 at indices 0 to 4; the
		// bunker starts as bunker1.
		bunkerSprite.Bunker_P1 = bunkerSprite.Bunker_P2 = Sprites("bunker1", "bunker2", "bunker3", "bunker4", "bunker5");
		With<HealthScript>(bunker);
		// The bunker gun copies the same shot prefab as the enemies, which is why ShotScript holds
		// sprites for both sides.
		With<BunkerWeaponScript>(Obj("BunkerGun", bunker.transform, 1f, 1f, "bunker_gun")).shotPrefab = shot;
		Transform target = Obj("ShootingDistance", null, -7f, -2f).transform;

		var clock = With<ClockCountScript>(Obj("Clock", null, 0f, 4.5f));
		// There are three digit places: minutes at x -0.6, then the tens and units of seconds at
		// 0.2 and 0.6, so 2:30 shows as 2, 3, 0.
		clock.numberMin = Obj("ClockMin", clock.transform, -0.6f, 0f, "blank").transform;
		clock.numberSec1 = Obj("ClockSec1", clock.transform, 0.2f, 0f, "blank").transform;
		clock.numberSec2 = Obj("ClockSec2", clock.transform, 0.6f, 0f, "blank").transform;
		clock.image = Digits();

		var manager = With<PlayingManager>(Obj("PlayingManager"));
		manager.clock = clock.transform;
		// There are nine prefabs, indices 0 to 8, so the array index equals the EnemyPrefab value.
		// All of them share one shot and one target.
		manager.enemyPrefabs = Enumerable.Range(0, 9).Select(i => Enemy((EnemyPrefab)i, shot, target)).ToArray();

		// The two support buttons sit at the bottom right, the cannon at x 6.5 and the bomber at
		// 8. Each starts with its ready sprite, and its used sprite is at index 1.
		var cannon = With<CannonSupport>(Obj("Button_Cannon", null, 6.5f, -4.3f, "cannon_ready", true));
		cannon.cannonButton = cannon.transform;
		cannon.cannonButtonSprite = Sprites("cannon_ready", "cannon_used");
		// The cannon area is a prefab at (-3, -2). Its blasts and three smoke systems are its
		// children, so they are copied with it.
		var cannonArea = Engine.Prefab(Obj("CannonArea", null, -3f, -2f));
		With<CannonFireScript>(cannonArea).cannonFireArray = Blasts(cannonArea.transform);
		var layer = With<CannonLayerScript>(cannonArea);
		layer.particleSystem1 = Particles("CannonSmoke1", 1.7f, cannonArea.transform);
		layer.particleSystem2 = Particles("CannonSmoke2", 1.7f, cannonArea.transform);
		layer.particleSystem3 = Particles("CannonSmoke3", 1.7f, cannonArea.transform);
		cannon.CannonArea = cannonArea.transform;

		var bomber = With<BomberSupport>(Obj("Button_Bomber", null, 8f, -4.3f, "bomber_ready", true));
		bomber.bomberButton = bomber.transform;
		bomber.bomberButtonSprite = Sprites("bomber_ready", "bomber_used");
		// The bomb area is a prefab at (-2, -2), one unit right of the cannon area, and holds only
		// its four blasts.
		var bombArea = Engine.Prefab(Obj("BombArea", null, -2f, -2f));
		With<SupportScript>(bombArea).bomEffectList = Blasts(bombArea.transform);
		bomber.BomberArea = bombArea.transform;
	}
}
