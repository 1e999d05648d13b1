// Stand-in for the Unity engine's static services (UnityEngine): Time, Input, PlayerPrefs, Debug,
// Random, Application, Screen, RenderSettings and Gizmos.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static float step;
		public static float timeScale = 1;

		public static float deltaTime { get { return step * timeScale; } }
		public static float unscaledDeltaTime { get { return step; } }
	}

	public enum KeyCode
	{
		Alpha0,
		M,
		Z
	}

	public static class Input
	{
		internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return pressed.Contains(key);
		}

		/// <summary>
		/// This returns true on every frame the key is held, as GetKey does; in Unity, GetKeyDown
		/// is true only in the frame the key went down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return pressed.Contains(key);
		}
	}

	/// <summary>
	/// Keeps its values in one text file, a line each: "int money 500" or "float pos.x 783.6".
	/// </summary>
	public static class PlayerPrefs
	{
		static string path;
		static Dictionary<string, object> values;

		/// <summary>The host names the file; it is read at the next use.</summary>
		public static string file
		{
			get { return path; }
			set
			{
				path = value;
				values = null;
			}
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(path))
					{
						foreach (string line in File.ReadAllLines(path))
						{
							string[] part = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
							if (part.Length == 3 && part[0] == "int")
								values[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
							else if (part.Length == 3 && part[0] == "float")
								values[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			Values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in Values)
				lines.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", pair.Value is int ? "int" : "float", pair.Key, pair.Value));
			File.WriteAllLines(path, lines);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}

		/// <summary>From min up to, but not including, max.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Engine.levelToLoad = index;
		}
	}

	public static class Screen
	{
		// Unity's SleepTimeout.SystemSetting.
		public static int sleepTimeout = -2;
	}

	public class Material : Object
	{
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class Gizmos
	{
		public static Color color;

		/// <summary>
		/// This writes a line to standard error instead of drawing in the Scene view as Unity does.
		/// </summary>
		public static void DrawLine(Vector3 from, Vector3 to)
		{
			Console.Error.WriteLine("Gizmos line " + from + " to " + to + " in " + color);
		}
	}
}
