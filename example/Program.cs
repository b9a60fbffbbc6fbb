// Plays the game from typed lines: a button message (onPlayButtonTouch, onLeftButtonTouch, ...), "back",
// "background", "foreground", "type TEXT" (into the open keyboard), "wait SECONDS". After each line it prints the screen.
// Arguments: --save DIR (Application.persistentDataPath), --ios (the iPhone start).
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Start(string saveFolder, bool ios)
	{
		// Start runs again at every restart, so the runtime is cleared before the save folder and
		// platform are set for the new game.
		Runtime.Clear();
		Application.persistentDataPath = saveFolder;
		Application.platform = ios ? RuntimePlatform.IPhonePlayer : RuntimePlatform.Android;
	}

	// One typed line; false when it is not understood.
	public static bool Play(Scene scene, string line)
	{
		// Split into at most two parts, so the text after "type" keeps its spaces. A bare "wait"
		// gives one part and is refused below.
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		switch (words[0])
		{
			case "back":
				Runtime.PressKey(KeyCode.Escape);
				break;
			case "background":
				Runtime.ApplicationPause(true);
				break;
			case "foreground":
				Runtime.ApplicationPause(false);
				break;
			case "type":
				if (!Runtime.Type(words.Length > 1 ? words[1] : string.Empty)) return false;
				break;
			case "wait":
				float seconds;
				// InvariantCulture, so "0.5" parses the same under any machine culture.
				if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return false;
				Runtime.Seconds(seconds);
				// Returns here, so a wait does not get the single Frame that every other line
				// gets.
				return true;
			default:
				if (!words[0].StartsWith("on")) return false;
				scene.gameMgrObject.SendMessage(words[0]);
				break;
		}
		Runtime.Frame();
		return true;
	}

	public static int Main(string[] args)
	{
		string save = "save";
		bool ios = false;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--save" && i + 1 < args.Length) save = args[++i];
			else if (args[i] == "--ios") ios = true;
		}
		Start(save, ios);
		Scene scene = Scene.Build();
		// This tenth of a second lets answers queued for later frames at start-up arrive before
		// the first screen is printed.
		Runtime.Seconds(0.1f);
		Console.WriteLine(scene.Screen());

		string line;
		while (!Runtime.quit && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			if (!Play(scene, line))
			{
				Console.WriteLine("? " + line);
				continue;
			}
			Console.WriteLine(scene.Screen());
		}
		return 0;
	}
}
