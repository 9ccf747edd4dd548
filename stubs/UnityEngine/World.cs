// Stands in for the Unity engine: the player loop that drives the scripts (Awake, OnEnable, Start,
// FixedUpdate, Update, Invoke, coroutines, LateUpdate, OnGUI, end-of-frame destroys and level loads),
// and Host, the small host side that lays out and runs frames in Unity's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side, not Unity API: runs frames, resets the world and sets input for the next frame.
	/// Objects made between frames get Awake and OnEnable when the next frame begins.
	/// </summary>
	public static class Host
	{
		public static void Frame (float seconds = 0.02f)
		{
			World.Frame (seconds);
		}

		/// <summary>Runs frames of the given length until that much real time has passed.</summary>
		public static void Run (float seconds, float frame = 0.02f)
		{
			for (float t = 0f; t < seconds - frame * 0.5f; t += frame)
				World.Frame (frame);
		}

		/// <summary>Empties the world and puts time, input, screen and loads back, with the given level loaded.</summary>
		public static void Reset (string level = "Splash")
		{
			World.Reset ();
			Time.Reset ();
			Input.Reset ();
			Screen.width = 1280;
			Screen.height = 720;
			Application.Reset (level);
		}

		/// <summary>Keys held from the next frame on, by name ("escape", "a", "m").</summary>
		public static void SetKeys (params string[] keys)
		{
			Input.held = new HashSet<string> (keys);
		}

		/// <summary>Holds a key during the next frame only.</summary>
		public static void PressKey (string key)
		{
			Input.once.Add (key);
		}

		public static void SetMouse (Vector3 position, bool leftButtonHeld)
		{
			Input.mousePosition = position;
			if (leftButtonHeld)
				Input.held.Add ("mouse 0");
			else
				Input.held.Remove ("mouse 0");
		}

		public static void SetTouches (params Touch[] touches)
		{
			Input.touches = touches;
		}

		public static void SetScreen (int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	internal static class World
	{
		class Pending
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float repeat;
			public long order;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double resumeAt;
			public int resumeFrame;
		}

		static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Pending> invokes = new List<Pending> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static long order;
		static int frame;
		static bool inFrame;
		const double Epsilon = 1e-5;

		internal static void Reset ()
		{
			foreach (GameObject go in objects.ToArray ())
				MarkDestroyed (go);
			objects.Clear ();
			invokes.Clear ();
			routines.Clear ();
			doomed.Clear ();
			inFrame = false;
		}

		internal static void Add (GameObject go)
		{
			objects.Add (go);
		}

		internal static GameObject[] Objects ()
		{
			return objects.ToArray ();
		}

		internal static void Frame (float seconds)
		{
			inFrame = true;
			frame++;
			Time.Advance (seconds);
			Input.NextFrame ();
			AwakeAll ();
			for (int pass = 0; pass < 10 && StartAll (); pass++) {
			}
			if (Time.fixedDeltaTime > 0f) {
				float scaled = Time.deltaTime;
				while (Time.fixedTimeExact + Time.fixedDeltaTime <= Time.timeExact + Epsilon) {
					Time.fixedTimeExact += Time.fixedDeltaTime;
					Time.deltaTime = Time.fixedDeltaTime;
					Broadcast ("FixedUpdate");
				}
				Time.deltaTime = scaled;
			}
			Broadcast ("Update");
			RunInvokes ();
			RunRoutines ();
			Broadcast ("LateUpdate");
			// Unity calls OnGUI once for each GUI event, often several times a frame; here it runs
			// once.
			Broadcast ("OnGUI");
			EndOfFrame ();
			inFrame = false;
		}

		static void AwakeAll ()
		{
			foreach (GameObject go in Objects ())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray ())
						if (c is Behaviour b && !b.awoken && !b.destroyed)
							Awaken (b);
		}

		static void Awaken (Behaviour b)
		{
			b.awoken = true;
			Call (b, "Awake");
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
				Call (b, "OnEnable");
		}

		static bool StartAll ()
		{
			var due = new List<Behaviour> ();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Behaviour b && b.awoken && !b.started && b.enabled)
							due.Add (b);
			foreach (Behaviour b in due)
				if (!b.started && !b.destroyed) {
					b.started = true;
					Call (b, "Start");
				}
			return due.Count > 0;
		}

		static void Broadcast (string message)
		{
			var due = new List<Behaviour> ();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Behaviour b && b.started && b.enabled)
							due.Add (b);
			foreach (Behaviour b in due)
				if (!b.destroyed && b.isActiveAndEnabled)
					Call (b, message);
		}

		// A component made or shown during a frame wakes at once, as in Unity; between frames, at the next one.
		internal static void Added (Component c)
		{
			if (inFrame && c is Behaviour b && c.gameObject.activeInHierarchy)
				Awaken (b);
		}

		internal static void ActivationChanged (GameObject go, bool nowActive)
		{
			foreach (Component c in go.components.ToArray ())
				if (c is Behaviour b && !b.destroyed) {
					if (nowActive) {
						if (!b.awoken) {
							if (inFrame)
								Awaken (b);
						} else if (b.enabled)
							Call (b, "OnEnable");
					} else {
						if (b.awoken && b.enabled)
							Call (b, "OnDisable");
						if (b is MonoBehaviour mb)
							StopCoroutines (mb);
					}
				}
			foreach (Transform child in go.transform.children.ToArray ())
				if (child.gameObject.activeSelf)
					ActivationChanged (child.gameObject, nowActive);
		}

		internal static MethodInfo Find (Type type, string name)
		{
			string key = type.FullName + ":" + name;
			if (methods.TryGetValue (key, out MethodInfo found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length <= 1) {
						found = m;
						break;
					}
			methods [key] = found;
			return found;
		}

		internal static void Call (Component target, string message)
		{
			MethodInfo m = Find (target.GetType (), message);
			if (m != null && m.GetParameters ().Length == 0)
				Run (target, m, null);
		}

		internal static bool Send (MonoBehaviour target, string message, object value)
		{
			MethodInfo m = Find (target.GetType (), message);
			if (m == null)
				return false;
			Run (target, m, m.GetParameters ().Length == 1 ? new [] { value } : null);
			return true;
		}

		// As in Unity, an exception in a script is logged and the frame goes on.
		static void Run (object target, MethodInfo m, object[] args)
		{
			try {
				m.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			}
		}

		internal static void Schedule (MonoBehaviour target, string method, float delay, float repeat)
		{
			if (Find (target.GetType (), method) == null) {
				// Unity logs this message as an error.
				Debug.Log ("Trying to Invoke method: " + target.GetType ().Name + "." + method + " couldn't be called.");
				return;
			}
			invokes.Add (new Pending { target = target, method = method, due = Time.timeExact + delay, repeat = repeat, order = order++ });
		}

		internal static bool IsInvoking (MonoBehaviour target, string method)
		{
			return invokes.Exists (p => p.target == (object)target && p.method == method);
		}

		internal static void Cancel (MonoBehaviour target, string method)
		{
			invokes.RemoveAll (p => p.target == (object)target && (method == null || p.method == method));
		}

		static void RunInvokes ()
		{
			long last = order;
			while (true) {
				Pending next = null;
				foreach (Pending p in invokes)
					if (p.order < last && p.due <= Time.timeExact + Epsilon && (next == null || p.due < next.due || (p.due == next.due && p.order < next.order)))
						next = p;
				if (next == null)
					return;
				if (next.repeat > 0f)
					next.due += next.repeat;
				else
					invokes.Remove (next);
				if (next.target.destroyed)
					invokes.Remove (next);
				else
					Call (next.target, next.method);
			}
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
				return null;
			var r = new Routine { owner = owner, routine = routine };
			routines.Add (r);
			Step (r);
			return new Coroutine ();
		}

		internal static void StopCoroutines (MonoBehaviour owner)
		{
			routines.RemoveAll (r => r.owner == (object)owner);
		}

		static void RunRoutines ()
		{
			foreach (Routine r in routines.ToArray ())
				if (routines.Contains (r) && !r.owner.destroyed && r.owner.gameObject.activeInHierarchy
				    && frame >= r.resumeFrame && Time.timeExact + Epsilon >= r.resumeAt)
					Step (r);
		}

		// The scripts yield null (the next frame) or WaitForSeconds (scaled time).
		static void Step (Routine r)
		{
			bool more;
			try {
				more = r.routine.MoveNext ();
			} catch (Exception e) {
				Debug.LogException (e);
				more = false;
			}
			if (!more) {
				routines.Remove (r);
				return;
			}
			// Any other yielded value only waits one frame here, including the Coroutine from a
			// nested StartCoroutine; Unity waits for that nested coroutine to finish.
			if (r.routine.Current is WaitForSeconds w) {
				r.resumeAt = Time.timeExact + w.seconds;
				r.resumeFrame = 0;
			} else {
				r.resumeAt = 0;
				r.resumeFrame = frame + 1;
			}
		}

		internal static void Destroy (Object obj, float delay)
		{
			doomed.Add (new KeyValuePair<Object, double> (obj, Time.timeExact + delay));
		}

		static void EndOfFrame ()
		{
			foreach (var d in doomed.ToArray ())
				if (d.Value <= Time.timeExact + Epsilon) {
					doomed.Remove (d);
					DestroyNow (d.Key);
				}
			Application.FinishLoad ();
		}

		/// <summary>
		/// OnDestroy is never called here, unlike Unity, which calls it on each destroyed script.
		/// Only the GameObject's own behaviours get OnDisable, not those of its children.
		/// </summary>
		static void DestroyNow (Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject go) {
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Behaviour b && b.awoken && b.enabled)
							Call (b, "OnDisable");
				go.transform.Detach ();
				MarkDestroyed (go);
			} else if (obj is Component c) {
				if (c is Behaviour b && b.awoken && b.enabled && c.gameObject.activeInHierarchy)
					Call (b, "OnDisable");
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				Forget (c);
			} else
				obj.destroyed = true;
		}

		static void MarkDestroyed (GameObject go)
		{
			go.destroyed = true;
			objects.Remove (go);
			foreach (Component c in go.components) {
				c.destroyed = true;
				Forget (c);
			}
			foreach (Transform child in go.transform.children.ToArray ())
				MarkDestroyed (child.gameObject);
		}

		static void Forget (Component c)
		{
			if (c is MonoBehaviour mb) {
				Cancel (mb, null);
				StopCoroutines (mb);
			}
		}

		// Level loads destroy every object not kept by DontDestroyOnLoad.
		internal static void Unload ()
		{
			foreach (GameObject go in Objects ())
				if (!go.destroyed && go.transform.parent == null && !go.keptOnLoad)
					DestroyNow (go);
		}

		internal static Object Instantiate (Object original, Vector3 position, Quaternion rotation, bool placed)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object> ();
			GameObject copy = Copy (source, null, map);
			copy.name = source.name + "(Clone)";
			if (placed) {
				copy.transform.position = position;
				copy.transform.rotation = rotation;
			}
			foreach (Object made in map.Values)
				if (made is Component c && !(c is Transform))
					Remap (c, map);
			// Unity gives the clone the original's activeSelf, so a clone of an inactive object
			// stays inactive; this stub always activates the clone.
			copy.SetActive (true);
			return map [original];
		}

		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject (source.name) { tag = source.tag };
			if (parent == null)
				go.SetActive (false);
			else {
				go.SetActive (source.activeSelf);
				go.transform.Attach (parent);
			}
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			map [source] = go;
			map [source.transform] = go.transform;
			foreach (Component c in source.components)
				if (!(c is Transform)) {
					// The clone shares the original's arrays, lists and other referenced values,
					// except the Object[] fields that Remap replaces. Unity duplicates serialized
					// collections instead.
					var clone = (Component)c.ShallowCopy ();
					clone.gameObject = go;
					if (clone is Behaviour b)
						b.awoken = b.started = false;
					clone.Cloned ();
					go.components.Add (clone);
					map [c] = clone;
				}
			foreach (Transform child in source.transform.children)
				Copy (child.gameObject, go.transform, map);
			return go;
		}

		// References into the copied tree point at the copy, as Instantiate does in Unity.
		static void Remap (Component c, Dictionary<Object, Object> map)
		{
			// Every instance field is walked here, private ones included, but List fields keep
			// pointing into the original tree. Unity remaps only serialized fields, and it remaps
			// lists too.
			for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue (c);
					if (value is Object o && map.TryGetValue (o, out Object mapped))
						f.SetValue (c, mapped);
					else if (value is Object[] array) {
						var copy = (Object[])array.Clone ();
						for (int i = 0; i < copy.Length; i++)
							if (copy [i] != null && map.TryGetValue (copy [i], out mapped))
								copy [i] = mapped;
						f.SetValue (c, copy);
					}
				}
		}
	}
}
