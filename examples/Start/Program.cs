using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: plays the Unity player's host for every level. It reads commands from standard input,
/// "tap NAME", "press NAME", "move X Y", "release", "touch A B", "send NAME MESSAGE", "key NAME"
/// (held for one frame) and "wait SECONDS", runs the frames, and prints each level load, each ad or
/// store call and the quit.
/// </summary>
public static class Program
{
	public static int Main()
	{
		Player.LevelBuilder = level =>
		{
			Console.WriteLine("level " + level);
			Levels.Build(level);
		};
		Player.Load(0);
		string line;
		while (!Player.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2);
			string argument = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "tap":
					GameObject target = Named(argument);
					if (target != null) Player.Tap(target);
					break;
				case "press":
					GameObject held = Named(argument);
					if (held != null) Player.Press(held);
					break;
				case "move":
					string[] point = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					float x = 0f, y = 0f;
					if (point.Length == 2 && Number(point[0], out x) && Number(point[1], out y)) Player.Move(new Vector3(x, y, 0f));
					else Console.WriteLine("move takes X Y");
					break;
				case "release":
					Player.Release();
					break;
				case "touch":
					string[] pair = argument.Split(' ', 2);
					GameObject a = Named(pair[0]), b = a == null ? null : Named(pair.Length > 1 ? pair[1].Trim() : "");
					if (b != null) Player.Touch(a, b);
					break;
				case "send":
					int last = argument.LastIndexOf(' ');
					GameObject receiver = last < 0 ? null : Named(argument.Substring(0, last).Trim());
					if (receiver != null)
					{
						receiver.SendMessage(argument.Substring(last + 1));
						Player.Frame();
					}
					else if (last < 0) Console.WriteLine("send takes NAME MESSAGE");
					break;
				case "key":
					KeyCode key;
					if (Enum.TryParse(argument, out key)) Player.Key(key);
					else Console.WriteLine("no key " + argument);
					break;
				case "wait":
					float seconds;
					if (Number(argument, out seconds)) Player.Wait(seconds);
					else Console.WriteLine("wait takes seconds");
					break;
				case "":
					break;
				default:
					Console.WriteLine("commands: tap NAME, press NAME, move X Y, release, touch A B, send NAME MESSAGE, key NAME, wait SECONDS");
					break;
			}
		}
		if (Player.QuitRequested) Console.WriteLine("quit");
		return 0;
	}

	static GameObject Named(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null) Console.WriteLine("no object " + name);
		return found;
	}

	static bool Number(string text, out float value)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}
}
