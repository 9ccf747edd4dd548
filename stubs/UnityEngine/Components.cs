// Stands in for the Unity engine: components and assets that keep their state and nothing more.
// Nothing is drawn or heard, and no physics runs beyond AddForce adding to a Rigidbody's velocity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Stand-in record of the clips given to PlayOneShot, in order.</summary>
		public List<AudioClip> oneShots = new List<AudioClip> ();

		public float volume { get; set; } = 1f;
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Pause ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
			oneShots.Add (clip);
		}

		/// <summary>
		/// Does nothing in this stub, while Unity makes a temporary object at the position that
		/// plays the clip and removes itself afterwards.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume = 1f)
		{
		}

		internal override void Cloned ()
		{
			oneShots = new List<AudioClip> ();
		}
	}

	public class AudioListener : Behaviour
	{
	}

	public class Animator : Behaviour
	{
		Dictionary<string, float> floats = new Dictionary<string, float> ();

		public void SetFloat (string name, float value)
		{
			floats [name] = value;
		}

		public float GetFloat (string name)
		{
			return floats.TryGetValue (name, out float value) ? value : 0f;
		}

		internal override void Cloned ()
		{
			floats = new Dictionary<string, float> (floats);
		}
	}

	public enum WrapMode
	{
		Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float time;
		public float length = 1f;
		public WrapMode wrapMode;
	}

	/// <summary>States are made on first use by name; the one last played or faded to is the one playing.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;

		public AnimationState this [string name] {
			get {
				// Any name gets a state here, so the lookup is never null, while Unity gives null
				// for a name that has no clip.
				if (!states.TryGetValue (name, out AnimationState state))
					states [name] = state = new AnimationState { name = name };
				return state;
			}
		}

		public bool isPlaying { get { return playing != null; } }

		public bool IsPlaying (string name)
		{
			return playing == name;
		}

		/// <summary>
		/// This always returns true and plays no clip, while Unity returns false when the name has
		/// no clip.
		/// </summary>
		public bool Play (string animation)
		{
			playing = this [animation].name;
			return true;
		}

		public void CrossFade (string animation)
		{
			Play (animation);
		}

		internal override void Cloned ()
		{
			states = new Dictionary<string, AnimationState> ();
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float orthographicSize { get; set; } = 5f;
		public bool orthographic { get; set; }
		/// <summary>
		/// The size is the whole screen here, while Unity uses the camera's viewport rectangle.
		/// </summary>
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (Camera c in (Camera[])FindObjectsOfType (typeof (Camera)))
					if (c.enabled && c.tag == "MainCamera")
						return c;
				return null;
			}
		}

		// z is the distance in front of the camera; an orthographic view spans 2 * orthographicSize in height.
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			float halfHeight = orthographic ? orthographicSize : position.z * Mathf.Sin (fieldOfView * 0.5f * Mathf.Deg2Rad) / Mathf.Cos (fieldOfView * 0.5f * Mathf.Deg2Rad);
			float aspect = (float)pixelWidth / pixelHeight;
			var local = new Vector3 ((position.x / pixelWidth * 2f - 1f) * halfHeight * aspect, (position.y / pixelHeight * 2f - 1f) * halfHeight, position.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Projector : Behaviour
	{
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool freezeRotation { get; set; }

		/// <summary>
		/// The force goes straight into velocity with no mass or time step, while Unity's default
		/// mode adds force / mass * fixedDeltaTime.
		/// </summary>
		public void AddForce (Vector3 force)
		{
			velocity += force;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public Collider collider { get; set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Collider collider { get; set; }
		public Transform transform { get { return collider.transform; } }
	}

	public class LineRenderer : Component
	{
		Vector3[] positions = new Vector3[0];

		public Material material { get; set; }
		public bool useWorldSpace { get; set; }

		public void SetVertexCount (int count)
		{
			Array.Resize (ref positions, count);
		}

		public void SetWidth (float start, float end)
		{
		}

		public void SetPosition (int index, Vector3 position)
		{
			positions [index] = position;
		}

		public Vector3 GetPosition (int index)
		{
			return positions [index];
		}

		internal override void Cloned ()
		{
			positions = (Vector3[])positions.Clone ();
		}
	}

	public static class GUI
	{
		public static void DrawTexture (Rect position, Texture image)
		{
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class TooltipAttribute : Attribute
	{
		public TooltipAttribute (string tooltip)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}
}
