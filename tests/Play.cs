using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, as they do in the engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene of the example's as the host does, with no preferences and no input.</summary>
static class Play {
	public static StringWriter Output;

	public static void Start(int level, RuntimePlatform platform = RuntimePlatform.Android) {
		Screen.width = 1200;
		Screen.height = 720;
		Application.platform = platform;
		PlayerPrefs.DeleteAll();
		Host.Touches.Clear();
		Host.Keys.Clear();
		Host.Axes.Clear();
		Console.SetOut(Output = new StringWriter());
		Scenes.Register();
		Application.LoadLevel(level);
		Host.Frame();
	}

	public static void Seconds(double seconds) {
		for (int i = (int)Math.Round(seconds/0.02); i > 0; i--)
			Host.Frame();
	}

	public static void Click(float x, float y) {
		Host.Click(x, y);
		Host.Frame();
	}

	public static void Hit(int times) {
		for (int i = 0; i < times; i++)
			GameObject.Find("Player Tank").SendMessage("OnCollisionEnter", new Collision());
		Host.Frame();
	}

	/// <summary>The drawn width of the texture of that name in the last frame.</summary>
	public static float Fill(string texture) {
		string line = Host.Record.Split('\n').Single(l => l.EndsWith(") " + texture));
		return float.Parse(line.Split(", ")[2], CultureInfo.InvariantCulture);
	}

	public static int Count(string text) => Output.ToString().Split('\n').Count(l => l.Trim() == text);
}
