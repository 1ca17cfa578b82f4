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
}
