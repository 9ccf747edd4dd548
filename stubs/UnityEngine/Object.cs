// Stands in for the Unity engine: objects, game objects, components and behaviours, with Unity's
// rules for active, enabled, destroyed (equal to null) and the script messages. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull (Object o)
		{
			return ReferenceEquals (o, null) || o.destroyed;
		}

		public static implicit operator bool (Object o)
		{
			return !IsNull (o);
		}

		public static bool operator == (Object a, Object b)
		{
			if (IsNull (a) || IsNull (b))
				return IsNull (a) && IsNull (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Object o ? this == o : other == null && IsNull (this);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public override string ToString ()
		{
			// Unity adds the type in brackets, as in "Name (UnityEngine.GameObject)"; this stub
			// gives the name alone.
			return name;
		}

		internal Object ShallowCopy ()
		{
			return (Object)MemberwiseClone ();
		}

		public static void Destroy (Object obj, float t = 0f)
		{
			if (obj)
				World.Destroy (obj, t);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			// Unity only warns when the target is not on a root GameObject; this stub keeps the
			// root of that hierarchy instead.
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			if (go)
				go.transform.root.gameObject.keptOnLoad = true;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			return World.Instantiate (original, position, rotation, true);
		}

		public static T Instantiate<T> (T original) where T : Object
		{
			// The copy takes the original's local position and rotation as its world pose. Unity
			// keeps the original's world pose, so the two differ only when the original has a
			// parent.
			return (T)World.Instantiate (original, Vector3.zero, Quaternion.identity, false);
		}

		public static Object[] FindObjectsOfType (Type type)
		{
			var found = new List<Object> ();
			// Only components on active GameObjects are searched, so asking for GameObject gives
			// an empty array here, where Unity returns the GameObjects.
			foreach (GameObject go in World.Objects ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType (c))
							found.Add (c);
			Array typed = Array.CreateInstance (type, found.Count);
			for (int i = 0; i < found.Count; i++)
				typed.SetValue (found [i], i);
			return (Object[])typed;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keptOnLoad;
		bool active = true;

		public Transform transform { get; private set; }
		/// <summary>
		/// This stub accepts any string as a tag. Unity throws when a tag that is not defined is
		/// set or searched for.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public GameObject gameObject { get { return this; } }

		public GameObject () : this ("New Game Object")
		{
		}

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			World.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
				World.ActivationChanged (this, !was);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			var c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = this;
			components.Add (c);
			World.Added (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			return (T)(object)GetComponent (typeof (T));
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c) && !c.destroyed)
					return c;
			return null;
		}

		public T GetComponentInChildren<T> ()
		{
			if (!activeInHierarchy)
				return default (T);
			T own = GetComponent<T> ();
			if (own != null)
				return own;
			foreach (Transform child in transform) {
				T found = child.gameObject.GetComponentInChildren<T> ();
				if (found != null)
					return found;
			}
			return default (T);
		}

		public void SendMessage (string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour mb && !c.destroyed)
					received |= World.Send (mb, methodName, value);
			// Unity logs this message as an error, not as a plain message.
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			// Unity also accepts a path with '/' here; this stub compares the whole string with
			// each name.
			foreach (GameObject go in World.Objects ())
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject FindWithTag (string tag)
		{
			return FindGameObjectWithTag (tag);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			GameObject[] all = FindGameObjectsWithTag (tag);
			return all.Length > 0 ? all [0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			var found = new List<GameObject> ();
			foreach (GameObject go in World.Objects ())
				if (go.tag == tag && go.activeInHierarchy)
					found.Add (go);
			return found.ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent (type);
		}

		public T GetComponentInChildren<T> ()
		{
			return gameObject.GetComponentInChildren<T> ();
		}

		public void SendMessage (string methodName, object value = null)
		{
			gameObject.SendMessage (methodName, value);
		}

		// Gives a copy made by Instantiate its own state where a component keeps a collection.
		internal virtual void Cloned ()
		{
		}
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;
		internal bool awoken, started;

		public bool enabled {
			get { return enabledFlag; }
			set {
				if (enabledFlag == value)
					return;
				enabledFlag = value;
				if (awoken && gameObject.activeInHierarchy)
					World.Call (this, value ? "OnEnable" : "OnDisable");
			}
		}

		public bool isActiveAndEnabled { get { return enabledFlag && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void Invoke (string methodName, float time)
		{
			World.Schedule (this, methodName, time, -1f);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			World.Schedule (this, methodName, time, repeatRate);
		}

		public bool IsInvoking (string methodName)
		{
			return World.IsInvoking (this, methodName);
		}

		public void CancelInvoke ()
		{
			World.Cancel (this, null);
		}

		public void CancelInvoke (string methodName)
		{
			World.Cancel (this, methodName);
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return World.StartCoroutine (this, routine);
		}

		public Coroutine StartCoroutine (string methodName)
		{
			// A missing method gives null here with nothing logged, whereas Unity logs an error
			// that the coroutine couldn't be started.
			return StartCoroutine (World.Find (GetType (), methodName)?.Invoke (this, null) as IEnumerator);
		}

		public void StopAllCoroutines ()
		{
			World.StopCoroutines (this);
		}
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		internal Transform ()
		{
		}

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }

		public Vector3 position {
			get { return parentTransform == null ? localPos : parentTransform.position + parentTransform.rotation * localPos; }
			set { localPos = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Transform parent { get { return parentTransform; } set { SetParent (value); } }

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		// Keeps the world pose, as Unity does when a parent is set.
		public void SetParent (Transform newParent)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			parentTransform?.children.Remove (this);
			parentTransform = newParent;
			newParent?.children.Add (this);
			position = p;
			rotation = r;
		}

		internal void Attach (Transform newParent)
		{
			parentTransform = newParent;
			newParent.children.Add (this);
		}

		internal void Detach ()
		{
			parentTransform?.children.Remove (this);
			parentTransform = null;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRot = localRot * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void Rotate (Vector3 eulers)
		{
			Rotate (eulers.x, eulers.y, eulers.z);
		}

		public void Translate (Vector3 translation)
		{
			position += TransformDirection (translation);
		}

		public void Translate (float x, float y, float z)
		{
			Translate (new Vector3 (x, y, z));
		}

		public void LookAt (Transform target)
		{
			LookAt (target.position);
		}

		public void LookAt (Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction != Vector3.zero)
				rotation = Quaternion.LookRotation (direction);
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}

		public Transform Find (string name)
		{
			Transform current = this;
			foreach (string part in name.Split ('/')) {
				current = current.children.Find (c => c.name == part);
				if (current == null)
					return null;
			}
			return current;
		}

		public Transform FindChild (string name)
		{
			return Find (name);
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToArray ().GetEnumerator ();
		}
	}
}
