using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty prefs and drives the start program's scenes through its commands,
/// reading what it prints.
/// </summary>
public abstract class GameTest
{
	static GameTest()
	{
		Environment.SetEnvironmentVariable("PREFS", Path.Combine(Path.GetTempPath(), "bunker-tests-prefs.txt"));
		Scenes.Register();
	}

	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Console.SetOut(output);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Run(params string[] commands) => Printed(() =>
	{
		foreach (string command in commands)
			Program.Run(command);
	});

	/// <summary>Calls the action and returns what it printed.</summary>
	protected string Printed(Action action)
	{
		int start = output.GetStringBuilder().Length;
		action();
		return output.ToString().Substring(start);
	}

	/// <summary>Chooses a mission on the mission screen and plays it, with the army's waits and flights seeded.</summary>
	protected void StartBattle(string mission = "M1")
	{
		UnityEngine.Random.InitState(1);
		Run("load Missions", "tap " + mission, "tap button_Play");
	}

	protected static GameObject[] Enemies(string tag) => GameObject.FindGameObjectsWithTag(tag);

	protected static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

	protected static string SpriteOf(string name) => Find(name).GetComponent<SpriteRenderer>().sprite.name;

	/// <summary>The number drawn by the digit sprites of the object's children; blank places add nothing.</summary>
	protected static string Number(string name)
	{
		Transform places = Find(name).transform;
		return string.Concat(Enumerable.Range(0, places.childCount).Select(i => places.GetChild(i).GetComponent<SpriteRenderer>().sprite.name.Replace("digit", "").Replace("blank", "")));
	}

	/// <summary>The sprites of the object's children, space-separated.</summary>
	protected static string Marks(string name)
	{
		Transform marks = Find(name).transform;
		return string.Join(" ", Enumerable.Range(0, marks.childCount).Select(i => marks.GetChild(i).GetComponent<SpriteRenderer>().sprite.name));
	}
}
