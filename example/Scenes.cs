// The start program's scenes, built from code as the Unity editor would hold them: the objects,
// the scripts on them with their fields, and blank sprites and clips named after what they stand
// for. The camera shows x from -8.9 to 8.9 and y from -5 to 5 on a 16:9 screen.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	static Transform sound, bgSound;

	public static void Register()
	{
		Engine.Scenes["Menu"] = Menu;
		Engine.Scenes["GunShop"] = GunShop;
		Engine.Scenes["BunkerShop"] = BunkerShop;
	}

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

	static Sprite[] Sprites(params string[] names) => names.Select(n => new Sprite(n)).ToArray();

	/// <summary>digit0 to digit9, then the blank that clears a place.</summary>
	static Sprite[] Digits() => Sprites(Enumerable.Range(0, 10).Select(i => "digit" + i).Append("blank").ToArray());

	/// <summary>A row of places named name1, name2…, each with a sprite, under the parent.</summary>
	static Transform[] Row(string name, Transform parent, int count, float x, float y, float step, string sprite, bool collider = false) =>
		Enumerable.Range(0, count).Select(i => Obj(name + (i + 1), parent, x + i * step, y, sprite, collider).transform).ToArray();

	static AudioClip Clip(string name) => new AudioClip(name);

	static T With<T>(GameObject o) where T : Component, new() => o.AddComponent<T>();

	/// <summary>What every scene begins with: the saved data, the camera and the sounds.</summary>
	static void Base()
	{
		var manager = Obj("GameManager");
		With<TempUserData>(manager);
		With<GameManager>(manager);

		var camera = Obj("Main Camera");
		camera.transform.position = new Vector3(0f, 0f, -10f);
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
		money.number = Row("Money", money.transform, 7, 0.5f, 0f, 0.4f, "blank");
		money.image = Digits();
	}

	static void GunShop()
	{
		Base();
		var guns = With<WeaponManagerScript>(Obj("GunList"));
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
		price.btnBuy = Obj("button_Buy", null, 2f, -3f, "blank", true).transform;
		price.btnEquip = Obj("button_Equip", null, 5f, -3f, "blank", true).transform;
		price.btnBuySprite = Sprites("button_buy", "button_upgrade", "button_max");
		price.btnEquipSprite = Sprites("button_equip", "button_equip_off");

		var stars = With<GunStarScript>(Obj("GunStars"));
		stars.star = Row("Star", stars.transform, 5, 2f, 1f, 0.5f, "blank");
		stars.starSprite = Sprites("star_on", "star_off");

		var damage = With<GunDamageBarScript>(Obj("DamageBar", null, -6f, -1f));
		(damage.greenBar, damage.anchor, damage.redBar) = Bar(damage.transform);
		var rate = With<GunRateBarScript>(Obj("RateBar", null, -6f, -2f));
		(rate.greenBar, rate.anchor, rate.redBar) = Bar(rate.transform);

		UserMoney();
	}

	static (Transform, Transform, Transform) Bar(Transform bar) =>
		(Obj("GreenBar", bar, 0.5f, 0f, "bar_green").transform, Obj("Anchor", bar).transform, Obj("RedBar", bar, 0.5f, 0f, "bar_red").transform);

	static void BunkerShop()
	{
		Base();
		var bunkers = With<BunkerManagerScript>(Obj("BunkerList"));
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
		price.btnSprite = Sprites("button_buy", "button_owned");

		UserMoney();
	}
}
