// The start program: plays the host's part of the Unity engine. It builds the scenes from code
// (Scenes.cs), runs the frames and reads one command a line.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>Game time run after a tap or a load, so that the flags it raises are drawn.</summary>
	const float RefreshTime = 0.1f;

	public static void Main(string[] args)
	{
		Scenes.Register();
		Run("load " + (args.Length > 0 ? args[0] : "Menu"));
		string line;
		while ((line = Console.ReadLine()) != null && Run(line))
		{
		}
	}

	/// <summary>Runs one command: tap NAME, tap X Y, wait SECONDS, load SCENE, show, prefs or quit; false after quit.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case null:
					break;
				case "tap" when words.Length == 2:
					GameObject target = Engine.objects.FirstOrDefault(o => o.name == words[1] && o.activeInHierarchy);
					if (target == null)
						Console.WriteLine("no active object " + words[1]);
					else
						Tap(target.transform.position);
					break;
				case "tap":
					Tap(new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0f));
					break;
				case "wait":
					Engine.Run(float.Parse(words[1]));
					break;
				case "load" when Engine.Scenes.ContainsKey(words[1]):
					Engine.Load(words[1]);
					Engine.Run(RefreshTime);
					break;
				case "show":
					foreach (GameObject o in Engine.objects.Where(o => o.transform.parent == null && o.activeInHierarchy).ToArray())
						Show(o.transform, "");
					break;
				case "prefs":
					Console.Write(File.Exists(PlayerPrefs.FilePath) ? File.ReadAllText(PlayerPrefs.FilePath) : "");
					break;
				case "quit":
					return false;
				default:
					throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("commands: tap NAME | tap X Y | wait SECONDS | load " + string.Join("|", Engine.Scenes.Keys) + " | show | prefs | quit");
		}
		return true;
	}

	static void Tap(Vector3 point)
	{
		Engine.Tap(point);
		Engine.Run(RefreshTime);
	}

	/// <summary>Prints the object (name, sprite, position, scale, sound state, camera aspect) and its active children, indented.</summary>
	static void Show(Transform t, string indent)
	{
		GameObject o = t.gameObject;
		string line = indent + o.name;
		SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
		if (sprite != null && sprite.sprite != null)
			line += " " + sprite.sprite.name;
		line += $" ({t.position.x:0.##}, {t.position.y:0.##})";
		if (t.localScale.x != 1f || t.localScale.y != 1f)
			line += $" scale ({t.localScale.x:0.##}, {t.localScale.y:0.##})";
		AudioSource audio = o.GetComponent<AudioSource>();
		if (audio != null)
			line += audio.mute ? " muted" : audio.enabled ? "" : " off";
		Camera camera = o.GetComponent<Camera>();
		if (camera != null)
			line += $" aspect {camera.aspect:0.###}";
		Console.WriteLine(line);
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).gameObject.activeSelf)
				Show(t.GetChild(i), indent + "  ");
	}
}
