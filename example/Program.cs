/*
 * Feeds standard input to the host: it sets the screen, registers the scenes and asks for level 0,
 * which is only built when the first frame runs, so "hit" before any "frames" finds no tank. Each
 * line's first word picks one action, and unreadable lines are reported and skipped.
 */
using System;
using System.Globalization;
using UnityEngine;

// Plays the Unity host's part: loads the game's scenes and runs frames, passing in the commands read
// from standard input (see README.md).
Screen.width = 1200;
Screen.height = 720;
if (args.Length > 0 && args[0] == "WindowsEditor")
	Application.platform = RuntimePlatform.WindowsEditor;
Scenes.Register();
Application.LoadLevel(0);
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (word.Length == 0)
		continue;
	try
	{
		switch (word[0])
		{
			case "frames":
				// No count runs one frame; 0 or a negative count runs none but still prints the
				// previous frame's record.
				for (int i = word.Length > 1 ? int.Parse(word[1]) : 1; i > 0; i--)
					Host.Frame();
				Console.WriteLine(Host.Record);
				break;
			case "click":
				Host.Click(Number(word[1]), Number(word[2]));
				break;
			case "touch":
				Host.Touches.Clear();
				if (word.Length > 1)
					Host.Touches.Add(new Vector2(Number(word[1]), Number(word[2])));
				break;
			case "key":
				Host.Keys.Clear();
				if (word.Length > 1)
					Host.Keys.Add(Enum.Parse<KeyCode>(word[1]));
				break;
			case "axis":
				Host.Axes[word[1]] = Number(word[2]);
				break;
			case "hit":
				GameObject tank = GameObject.Find("Player Tank");
				if (tank == null)
					Console.WriteLine("no Player Tank in this scene");
				else
					tank.SendMessage("OnCollisionEnter", new Collision());
				break;
			case "pref":
				// A key with no value stores an empty string.
				PlayerPrefs.SetString(word[1], word.Length > 2 ? word[2] : string.Empty);
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}
	catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
	{
		// A missing word, a bad number or an unknown key name lands here.
		Console.WriteLine("cannot read: " + line);
	}
}

static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
