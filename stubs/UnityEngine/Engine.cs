// Stands in for the Unity engine: time, level loading, input, screen, saved preferences and the log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;
		internal static double timeExact, fixedTimeExact, unscaledExact;

		public static float time { get { return (float)timeExact; } }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float maximumDeltaTime { get; set; } = 0.3333333f;

		public static float timeScale {
			get { return scale; }
			set {
				if (value < 0f)
					throw new ArgumentException ("Time.timeScale can't be negative");
				scale = value;
			}
		}

		internal static void Advance (float seconds)
		{
			unscaledDeltaTime = seconds;
			unscaledExact += seconds;
			deltaTime = Mathf.Min (seconds, maximumDeltaTime) * scale;
			timeExact += deltaTime;
		}

		internal static void Reset ()
		{
			scale = 1f;
			timeExact = fixedTimeExact = unscaledExact = 0;
			deltaTime = unscaledDeltaTime = 0f;
			fixedDeltaTime = 0.02f;
			maximumDeltaTime = 0.3333333f;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	/// <summary>Levels by name and index from the build order in ProjectSettings; a load happens at the end of the frame.</summary>
	public static class Application
	{
		static List<string> levels;
		static int pending = -1;
		static AsyncOperation pendingAsync;
		static bool asyncWaited;

		public static string loadedLevelName { get; private set; } = "";
		public static int loadedLevel { get; private set; } = -1;

		static List<string> Levels ()
		{
			if (levels == null) {
				levels = new List<string> ();
				string file = Path.Combine (AppContext.BaseDirectory, "ProjectSettings", "EditorBuildSettings.asset");
				foreach (string line in File.ReadAllLines (file))
					if (line.Trim ().StartsWith ("path:"))
						levels.Add (Path.GetFileNameWithoutExtension (line.Trim ().Substring (5).Trim ()));
			}
			return levels;
		}

		internal static void Reset (string level)
		{
			pending = -1;
			pendingAsync = null;
			loadedLevelName = level;
			loadedLevel = Levels ().IndexOf (level);
		}

		public static void LoadLevel (string name)
		{
			Request (Levels ().IndexOf (name), name);
		}

		public static void LoadLevel (int index)
		{
			Request (index, "#" + index);
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			if (!Request (Levels ().IndexOf (name), name))
				return null;
			// Progress reads 0.9 at once, as if the level were already loaded, while Unity's
			// progress climbs as the level loads.
			pendingAsync = new AsyncOperation { progress = 0.9f };
			asyncWaited = false;
			return pendingAsync;
		}

		static bool Request (int index, string label)
		{
			if (index < 0 || index >= Levels ().Count) {
				Debug.Log ("Level '" + label + "' couldn't be loaded because it has not been added to the build settings.");
				return false;
			}
			pending = index;
			return true;
		}

		// An async load takes one more frame than a plain one, so its progress can be seen.
		internal static void FinishLoad ()
		{
			if (pending < 0)
				return;
			if (pendingAsync != null && !asyncWaited) {
				asyncWaited = true;
				return;
			}
			World.Unload ();
			loadedLevel = pending;
			loadedLevelName = Levels () [pending];
			pending = -1;
			if (pendingAsync != null) {
				pendingAsync.progress = 1f;
				pendingAsync.isDone = true;
				pendingAsync = null;
			}
		}

		public static void OpenURL (string url)
		{
			// This prints the link and opens nothing, while Unity hands it to the system to open.
			Console.WriteLine ("Application.OpenURL: " + url);
		}

		public static void Quit ()
		{
			// This prints and lets the game run on, while Unity closes the player.
			Console.WriteLine ("Application.Quit");
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is a fixed 1280 by 720 unless the host changes it, while Unity reports the real
		/// screen or window.
		/// </summary>
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public enum KeyCode
	{
		Escape
	}

	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended, Canceled
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>Read-only for scripts; the host sets what the next frame sees.</summary>
	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string> ();
		internal static readonly HashSet<string> once = new HashSet<string> ();
		static HashSet<string> now = new HashSet<string> (), before = new HashSet<string> ();
		internal static Touch[] touches = new Touch[0];

		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount { get { return touches.Length; } }

		internal static void NextFrame ()
		{
			before = now;
			now = new HashSet<string> (held);
			now.UnionWith (once);
			once.Clear ();
		}

		internal static void Reset ()
		{
			held = new HashSet<string> ();
			once.Clear ();
			now = new HashSet<string> ();
			before = new HashSet<string> ();
			touches = new Touch[0];
			mousePosition = Vector3.zero;
		}

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		public static bool GetKey (string name)
		{
			return now.Contains (name);
		}

		public static bool GetKeyDown (string name)
		{
			return now.Contains (name) && !before.Contains (name);
		}

		public static bool GetKeyUp (string name)
		{
			return before.Contains (name) && !now.Contains (name);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return GetKeyDown (key.ToString ().ToLowerInvariant ());
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return GetKeyUp (key.ToString ().ToLowerInvariant ());
		}

		public static bool GetMouseButton (int button)
		{
			return GetKey ("mouse " + button);
		}

		public static bool GetMouseButtonDown (int button)
		{
			return GetKeyDown ("mouse " + button);
		}

		public static bool GetMouseButtonUp (int button)
		{
			return GetKeyUp ("mouse " + button);
		}
	}

	/// <summary>In memory; a value read back as another type, or never set, gives the default.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values are kept only in memory, so nothing lasts past the run, while Unity writes its
		/// preferences to disk.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return values.TryGetValue (key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0f)
		{
			return values.TryGetValue (key, out object v) && v is float f ? f : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static void SetFloat (string key, float value)
		{
			values [key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogException (Exception exception)
		{
			Console.WriteLine (exception);
		}
	}
}
