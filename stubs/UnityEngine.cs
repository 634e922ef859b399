// A plain stand-in for the Unity engine, which can't be had here: only the members that the
// scripts in src/ call. Drawing writes a line to standard output; example/ plays the host that
// creates the scripts, feeds input and loads levels.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		internal static readonly List<Object> live = new List<Object>();
		public string name;

		public Object() { live.Add(this); }

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = live.FindAll(type.IsInstanceOfType);
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}
	}

	public class MonoBehaviour : Object
	{
		public static void print(object message) { Console.WriteLine(message); }

		// Runs the routine up to its first yield.
		public void StartCoroutine(IEnumerator routine) { routine.MoveNext(); }

		public void StartCoroutine_Auto(IEnumerator routine) { StartCoroutine(routine); }
	}

	public class WaitForSeconds
	{
		/// <summary>
		/// The seconds are ignored here. In Unity a yielded WaitForSeconds holds the coroutine back
		/// for that long in scaled time, but here the coroutine is never resumed.
		/// </summary>
		public WaitForSeconds(float seconds) { }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GameObject : Object
	{
		public GameObject(string name) { this.name = name; }

		public void SetActive(bool value) { Console.WriteLine("SetActive " + name + " " + value); }
	}

	public class AudioSource : Object { }

	public class AndroidJavaObject { }

	public class AndroidJavaClass : AndroidJavaObject { }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height);
		}
	}

	public enum KeyCode { Escape, Space }

	public enum AndroidActivityIndicatorStyle { Large }

	public static class GUI
	{
		public static GUISkin skin;
		// Set by the host in the frame the left mouse button is released.
		internal static bool mouseUp;

		public static void DrawTexture(Rect position, Texture image) { Draw("DrawTexture", image, position); }

		/// <summary>
		/// The style is ignored here, while Unity's GUI.Label lays the image out with it.
		/// </summary>
		public static void Label(Rect position, Texture image, GUIStyle style) { Draw("Label", image, position); }

		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image?.name, style); }

		// True when this frame's release lies in the rect; the release is then used up.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Console.WriteLine("Button " + text + " " + position);
			bool clicked = mouseUp && position.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
			if (clicked)
				mouseUp = false;
			return clicked;
		}

		static void Draw(string what, Texture image, Rect position)
		{
			Console.WriteLine(what + " " + (image == null ? "null" : image.name) + " " + position);
		}
	}

	public static class Input
	{
		// Origin at the bottom-left of the screen.
		public static Vector3 mousePosition;
		// Set by the host for one frame.
		internal static KeyCode? keyDown;
		internal static bool mouseDown, mouseHeld;

		public static bool anyKeyDown { get { return keyDown != null || mouseDown; } }

		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }

		/// <summary>
		/// Only button 0 can read as held here, while Unity also reports the right and middle
		/// buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory for one run only, while Unity saves PlayerPrefs between runs.
		/// </summary>
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { return prefs.TryGetValue(key, out object value) && value is int i ? i : 0; }

		public static string GetString(string key) { return prefs.TryGetValue(key, out object value) && value is string s ? s : ""; }

		public static void SetInt(string key, int value) { Set(key, value); }

		public static void SetString(string key, string value) { Set(key, value); }

		static void Set(string key, object value)
		{
			prefs[key] = value;
			Console.WriteLine("PlayerPrefs " + key + " = " + value);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		// Read by the host after each frame.
		internal static int? levelToLoad;
		internal static bool quitting;

		public static void LoadLevel(int index)
		{
			Console.WriteLine("LoadLevel " + index);
			levelToLoad = index;
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			quitting = true;
		}

		/// <summary>
		/// Only prints the address, while Unity opens it in a browser.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { Handheld.style = style; }

		public static void StartActivityIndicator() { Console.WriteLine("StartActivityIndicator " + style); }
	}

	public static class Resources
	{
		// The PNG of that name in the Resources folder beside the program, or null.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file) || !systemTypeInstance.IsAssignableFrom(typeof(Texture2D)))
				return null;
			byte[] png = File.ReadAllBytes(file);
			return new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))) { name = path };
		}
	}
}
