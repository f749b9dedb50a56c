using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the game from typed commands, one a line, until the input ends: tap X Y, click NAME,
/// wait S, show.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.LoadScene(7);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.Write(Run(line));
		}
	}

	/// <summary>Runs one command; what it shows is returned.</summary>
	public static string Run(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		switch (words[0])
		{
		case "tap":
			float[] xy = words[1].Split(' ').Select(float.Parse).ToArray();
			Tap(xy[0], xy[1]);
			return "";
		case "click":
			GameObject target = GameObject.Find(words[1]);
			if (target == null) return "no active object named " + words[1] + "\n";
			Tap(target.transform.position.x, target.transform.position.y);
			return "";
		case "wait":
			Wait(float.Parse(words[1]));
			return "";
		case "show":
			return Show();
		case "":
			return "";
		}
		return "commands: tap X Y, click NAME, wait S, show\n";
	}

	/// <summary>A finger touches the point and lifts on the next frame; the press is also mouse button 0.</summary>
	public static void Tap(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0f);
		Input.mouseButtonDown = true;
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = TouchPhase.Began } };
		Engine.Frame();
		Input.mouseButtonDown = false;
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = TouchPhase.Ended } };
		Engine.Frame();
		Input.touches = new Touch[0];
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Mathf.RoundToInt(seconds * 60f); i++) Engine.Frame();
	}

	/// <summary>
	/// The scene, its texts, the objects a click reaches, and in a game scene the cannon's two balls
	/// and the board in the level file's notation.
	/// </summary>
	public static string Show()
	{
		StringWriter o = new StringWriter();
		o.WriteLine("scene: " + Application.loadedLevelName);
		foreach (GameObject g in Engine.Active())
		{
			TextMesh text = g.GetComponent<TextMesh>();
			if (text != null) o.WriteLine(g.name + ": " + text.text);
		}
		IEnumerable<GameObject> buttons = Engine.Active().Where(g => (g.GetComponent<Collider>() != null || g.GetComponent<Collider2D>() != null)
			&& g.GetComponent<Bubble>() == null && g.name != "Background");
		o.WriteLine("buttons: " + string.Join(", ", buttons.Select(g => g.name)));
		GameObject controller = GameObject.Find("Controller");
		if (controller == null) return o.ToString();
		o.WriteLine("cannon: " + Ball(BubbleManager._fired ? null : BubbleManager._shooter) + " next: " + Ball(BubbleManager._next));
		BubbleGrid grid = controller.GetComponent<BubbleGrid>();
		for (int row = 0; row < G.rows; row++)
		{
			for (int col = 0; col < G.cols; col++)
			{
				Bubble bubble = grid.Get(row, col);
				o.Write(bubble == null ? '-' : (char)('0' + (int)bubble.type));
			}
			o.WriteLine();
		}
		return o.ToString();
	}

	/// <summary>A colour as the board's digit, a power-up by its type's name, - for none.</summary>
	static string Ball(Bubble bubble)
	{
		if (bubble == null) return "-";
		return bubble.type <= Bubble.Type.Color8 ? ((int)bubble.type).ToString() : bubble.type.ToString();
	}
}
