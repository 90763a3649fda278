// Stand-in for the Unity engine's static services: scenes, time, input, the immediate-mode GUI,
// PlayerPrefs (in memory for the run), Resources (blank materials: the art is missing), the audio
// listener and the log. The player's commands (Player.cs) set what the input and GUI report.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		internal static string[] scenes = { "untitled" };
		internal static int pending = -1;
		internal static bool quitting;

		public static int loadedLevel { get; internal set; }
		public static int levelCount { get { return scenes.Length; } }
		public static string loadedLevelName { get { return scenes[loadedLevel]; } }

		// The load itself happens at the end of the frame.
		public static void LoadLevel(int index)
		{
			Ask(index, index.ToString());
		}

		public static void LoadLevel(string name)
		{
			Ask(Array.IndexOf(scenes, name), name);
		}

		private static void Ask(int index, string asked)
		{
			if (index < 0 || index >= scenes.Length)
			{
				Console.WriteLine("LoadLevel: scene " + asked + " is not in the build");
				return;
			}
			pending = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			quitting = true;
		}
	}

	public static class Time
	{
		internal static double now;

		public static float timeScale = 1;
		public static float time { get { return (float)now; } }
		/// <summary>
		/// Fixed at 0.02, even at timeScale 0; Unity's deltaTime is the scaled length of the last
		/// frame, so it is 0 while paused.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Input
	{
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static GameObject tapped;

		public static Vector3 acceleration;
		public static Vector3 mousePosition { get { return Vector3.zero; } }

		/// <summary>
		/// Any key name is accepted here, but Unity throws for an unknown key name and for an axis
		/// its settings lack, where GetAxis here gives 0.
		/// </summary>
		public static bool GetKeyDown(string name)
		{
			return keys.Contains(name);
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && tapped != null;
		}

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public static class GUI
	{
		public static readonly GUISkin skin = new GUISkin();
		internal static readonly List<string> drawn = new List<string>();
		internal static string pressed;
		internal static float? slider;

		public static void Box(Rect position, string text)
		{
			drawn.Add("box \"" + text + "\"");
		}

		public static void Label(Rect position, string text)
		{
			drawn.Add("label \"" + text + "\"");
		}

		public static bool Button(Rect position, string text)
		{
			drawn.Add("button \"" + text + "\"");
			return text == pressed;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			drawn.Add("slider " + Vector3.Text(value));
			return Math.Clamp(slider ?? value, leftValue, rightValue);
		}
	}

	public class GUISkin
	{
		public readonly GUIStyle button = new GUIStyle(), box = new GUIStyle(), label = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static float GetFloat(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		/// <summary>
		/// Does nothing: values last only for the run, unlike Unity's, which persist.
		/// </summary>
		public static void Save()
		{
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Any path gives a new Material named after it; Unity gives null when nothing is at the
		/// path.
		/// </summary>
		public static object Load(string path, Type systemTypeInstance)
		{
			return new Material { name = path };
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
