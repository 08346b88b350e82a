using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: plays the Unity player's host for the first levels. It reads commands from standard
/// input, "tap NAME", "key NAME" (held for one frame) and "wait SECONDS", runs the frames, and prints
/// each level load, each ad or store call and the quit.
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
					GameObject target = GameObject.Find(argument);
					if (target == null) Console.WriteLine("no object " + argument);
					else Player.Tap(target);
					break;
				case "key":
					KeyCode key;
					if (Enum.TryParse(argument, out key)) Player.Key(key);
					else Console.WriteLine("no key " + argument);
					break;
				case "wait":
					float seconds;
					if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) Player.Wait(seconds);
					else Console.WriteLine("wait takes seconds");
					break;
				case "":
					break;
				default:
					Console.WriteLine("commands: tap NAME, key NAME, wait SECONDS");
					break;
			}
		}
		if (Player.QuitRequested) Console.WriteLine("quit");
		return 0;
	}
}
