// Stands in for the Unity engine's UI module (UnityEngine.UI, UnityEngine.Events) and the
// UnityEngine.SceneManagement namespace: components that keep their state; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call)
		{
			listeners.Add (call);
		}

		public void RemoveAllListeners ()
		{
			listeners.Clear ();
		}

		public void Invoke ()
		{
			foreach (UnityAction call in listeners.ToArray ())
				call ();
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Image : Graphic
	{
		float fill = 1f;

		public Sprite sprite { get; set; }

		// Clamped to 0-1 as in Unity.
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01 (value); } }
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Slider : MonoBehaviour
	{
		/// <summary>
		/// Unity's Slider clamps value to its minValue to maxValue range (0 to 1 by default); this
		/// stub keeps any number.
		/// </summary>
		public float value { get; set; }
	}

	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent ();

		internal override void Cloned ()
		{
			onClick = new ButtonClickedEvent ();
		}
	}
}

namespace UnityEngine.SceneManagement
{
	internal static class SceneManagementNamespace
	{
	}
}
