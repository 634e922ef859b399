// Plays Unity's part for the scripts in src/, and no more: it builds the two levels, runs frames
// and feeds them the input read from standard input, one command a line:
//   frame (or an empty line)   one frame with no input
//   click X Y                  a left click at GUI point X,Y: a frame with the button down, then
//                              a frame with its release
//   key NAME                   one frame with KeyCode NAME down (Escape is the Android back button)
//   set Class.field value      sets a public static field of the scripts
//   get Class.field            prints a public static field of the scripts
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

static class Program
{
	static MonoBehaviour[] scripts;
	static int frameCount;

	static void Main()
	{
		Screen.SetResolution(1200, 600, true);
		LoadLevel(0);
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			string command = words.Length == 0 ? "frame" : words[0];
			if (command == "frame")
				Frame();
			else if (command == "click")
			{
				string[] point = words[1].Split(' ');
				Input.mousePosition = new Vector3(float.Parse(point[0], CultureInfo.InvariantCulture), Screen.height - float.Parse(point[1], CultureInfo.InvariantCulture), 0);
				Input.mouseDown = Input.mouseHeld = true;
				Frame();
				Input.mouseDown = Input.mouseHeld = false;
				GUI.mouseUp = true;
				Frame();
				GUI.mouseUp = false;
			}
			else if (command == "key")
			{
				Input.keyDown = Enum.Parse<KeyCode>(words[1]);
				Frame();
				Input.keyDown = null;
			}
			else if (command == "set")
			{
				string[] nameAndValue = words[1].Split(' ', 2);
				FieldInfo field = StaticField(nameAndValue[0]);
				field.SetValue(null, Convert.ChangeType(nameAndValue[1], field.FieldType, CultureInfo.InvariantCulture));
			}
			else if (command == "get")
				Console.WriteLine(words[1] + " = " + StaticField(words[1]).GetValue(null));
			else
				Console.WriteLine("unknown command: " + line);
		}
	}

	static FieldInfo StaticField(string name)
	{
		int dot = name.LastIndexOf('.');
		return typeof(Program).Assembly.GetType(name.Substring(0, dot)).GetField(name.Substring(dot + 1), BindingFlags.Public | BindingFlags.Static);
	}

	// Level 0 is the main menu; level 1 the play level, with the scene's inspector values.
	static void LoadLevel(int level)
	{
		UnityEngine.Object.live.Clear();
		Application.loadedLevel = level;
		MainMenuUI menu = new MainMenuUI { mySkin = Skin(), musicOff = new GameObject("musicOff") };
		if (level == 0)
			scripts = new MonoBehaviour[] { menu };
		else
			scripts = new MonoBehaviour[] {
				new GameControllerScript { guiSkin = Skin() },
				new HealthBarScript { clockBG = new Texture2D(1, 1) { name = "clockBG" }, clockFG = new Texture2D(1, 1) { name = "clockFG" } },
				menu
			};
		Call("Awake");
		Call("Start");
	}

	static GUISkin Skin()
	{
		GUISkin skin = new GUISkin { customStyles = new GUIStyle[11] };
		for (int i = 0; i < skin.customStyles.Length; i++)
			skin.customStyles[i] = new GUIStyle();
		return skin;
	}

	static void Frame()
	{
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "frame {0} level {1} timeScale {2}", ++frameCount, Application.loadedLevel, Time.timeScale));
		Call("Update");
		Call("OnGUI");
		if (Application.levelToLoad is int level)
		{
			Application.levelToLoad = null;
			LoadLevel(level);
		}
	}

	static void Call(string message)
	{
		foreach (MonoBehaviour script in scripts)
			script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
	}
}
