using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, from an empty save and the scripts' first values, and
/// plays it with the commands a user types.
/// </summary>
public static class Game
{
	/// <summary>The scripts' static fields as the program starts.</summary>
	static Dictionary<FieldInfo, object> first;

	public static void Start(int seed = 1, int scene = 7)
	{
		Debug.quiet = true;
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "bubble-tests-prefs.txt");
		File.Delete(PlayerPrefs.path);
		PlayerPrefs.Reload();
		if (first == null)
		{
			first = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(BubbleManager).Assembly.GetTypes())
			{
				if (type.IsGenericTypeDefinition) continue;
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (!f.IsLiteral && !f.IsInitOnly) first[f] = f.GetValue(null);
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> f in first) f.Key.SetValue(null, f.Value);
		UnityEngine.Random.InitState(seed);
		Input.touches = new Touch[0];
		Scenes.print = s => { };
		Scenes.Register();
		Engine.LoadScene(scene);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Program.Run(command);
	}

	public static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}

	/// <summary>From the splash to play on level 4: the goal pop-up closed.</summary>
	public static void Play(int seed = 1)
	{
		Start(seed);
		Do("wait 10", "click Ok_button_clicked", "wait 0.1");
	}

	public static BubbleGrid Grid()
	{
		return GameObject.Find("Controller").GetComponent<BubbleGrid>();
	}

	/// <summary>Taps at the cell (row, col), placed from its neighbour (row, col + dx), and lets the shot fly.</summary>
	public static void Shoot(int row, int col, int dx = 0)
	{
		Vector3 p = Grid().Get(row, col + dx).transform.position;
		Do("tap " + (p.x - dx * 2f * G.radius) + " " + p.y, "wait 1.5");
	}

	/// <summary>The board as show prints it, a row a line.</summary>
	public static string[] Board()
	{
		string[] lines = Program.Show().Split('\n');
		return lines[(lines.Length - 1 - G.rows)..^1];
	}
}
