using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts from a reset world on the given level, cleared PlayerPrefs and the
/// scripts' statics back to their first values.
/// </summary>
public abstract class GameTest
{
	static readonly List<KeyValuePair<FieldInfo, object>> firstStatics = new List<KeyValuePair<FieldInfo, object>> ();

	static GameTest ()
	{
		foreach (Assembly a in new [] { typeof (UserInterface).Assembly, typeof (Gun).Assembly })
			foreach (Type t in a.GetTypes ())
				foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsInitOnly && !f.IsLiteral && !t.ContainsGenericParameters)
						firstStatics.Add (new KeyValuePair<FieldInfo, object> (f, f.GetValue (null)));
	}

	protected GameTest (string level = "Menu")
	{
		Host.Reset (level);
		PlayerPrefs.DeleteAll ();
		foreach (var s in firstStatics)
			s.Key.SetValue (null, s.Value);
	}

	protected static T Add<T> (string name) where T : Component
	{
		return new GameObject (name).AddComponent<T> ();
	}

	/// <summary>Fills the script's unset engine-typed fields, as a scene would, with fresh objects named after them.</summary>
	protected static T Fill<T> (T script) where T : Component
	{
		for (Type t = script.GetType (); t.Assembly == typeof (UserInterface).Assembly; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				Type ft = f.FieldType;
				if (ft.Namespace == null || !ft.Namespace.StartsWith ("UnityEngine") || !typeof (UnityEngine.Object).IsAssignableFrom (ft) || f.GetValue (script) as UnityEngine.Object)
					continue;
				if (!f.IsPublic && f.GetCustomAttribute<SerializeField> () == null)
					continue;
				object value = ft == typeof (GameObject) ? new GameObject (f.Name)
					: typeof (Component).IsAssignableFrom (ft) ? new GameObject (f.Name).AddComponent (ft)
					: Activator.CreateInstance (ft);
				((UnityEngine.Object)value).name = f.Name;
				f.SetValue (script, value);
			}
		return script;
	}

	/// <summary>Presses a key for one frame and lets it go the next, so a following press is a new one.</summary>
	protected static void Press (string key)
	{
		Host.PressKey (key);
		Host.Frame ();
		Host.Frame ();
	}

	/// <summary>What the action printed to standard output.</summary>
	protected static string Printed (Action action)
	{
		TextWriter old = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (old);
		}
		return output.ToString ();
	}
}
