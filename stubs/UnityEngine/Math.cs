// Stands in for the Unity engine: vectors, quaternions (Euler angles in Z-X-Y order), Mathf, Random,
// Color and Rect, with Unity's conventions.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0f, 0f); } }
		public float sqrMagnitude { get { return x * x + y * y; } }
		public float magnitude { get { return Mathf.Sqrt (sqrMagnitude); } }

		public Vector2 normalized {
			get {
				float m = magnitude;
				return m > 1e-5f ? this / m : zero;
			}
		}

		public void Normalize ()
		{
			this = normalized;
		}

		public static float Dot (Vector2 a, Vector2 b)
		{
			return a.x * b.x + a.y * b.y;
		}

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator - (Vector2 a) { return new Vector2 (-a.x, -a.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static Vector2 operator * (float d, Vector2 a) { return a * d; }
		public static Vector2 operator / (Vector2 a, float d) { return new Vector2 (a.x / d, a.y / d); }
		public static bool operator == (Vector2 a, Vector2 b) { return (a - b).sqrMagnitude < 1e-10f; }
		public static bool operator != (Vector2 a, Vector2 b) { return !(a == b); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0f); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }

		public override bool Equals (object other) { return other is Vector2 v && this == v; }
		public override int GetHashCode () { return x.GetHashCode () ^ (y.GetHashCode () << 2); }
		public override string ToString () { return string.Format ("({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 (float x, float y) : this (x, y, 0f)
		{
		}

		public static Vector3 zero { get { return new Vector3 (0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3 (1f, 1f, 1f); } }
		public static Vector3 forward { get { return new Vector3 (0f, 0f, 1f); } }
		public static Vector3 up { get { return new Vector3 (0f, 1f, 0f); } }
		public static Vector3 right { get { return new Vector3 (1f, 0f, 0f); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return Mathf.Sqrt (sqrMagnitude); } }

		public Vector3 normalized {
			get {
				float m = magnitude;
				return m > 1e-5f ? this / m : zero;
			}
		}

		public void Normalize ()
		{
			this = normalized;
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static float Dot (Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01 (t);
			return a + (b - a) * t;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			if (distance <= maxDistanceDelta || distance == 0f)
				return target;
			return current + toTarget / distance * maxDistanceDelta;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals (object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode () { return x.GetHashCode () ^ (y.GetHashCode () << 2) ^ (z.GetHashCode () >> 2); }
		public override string ToString () { return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0f, 0f, 0f, 1f); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			axis = axis.normalized;
			float half = angle * Mathf.Deg2Rad * 0.5f;
			float s = Mathf.Sin (half);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, Mathf.Cos (half));
		}

		// Unity turns about z first, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, Vector3.up) * AngleAxis (x, Vector3.right) * AngleAxis (z, Vector3.forward);
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		public Vector3 eulerAngles {
			get {
				float m12 = 2f * (y * z - w * x);
				float ex, ey, ez;
				if (Mathf.Abs (m12) < 0.99999f) {
					ex = Mathf.Asin (-m12);
					ey = Mathf.Atan2 (2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
					ez = Mathf.Atan2 (2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
				} else {
					ex = m12 < 0f ? Mathf.PI / 2f : -Mathf.PI / 2f;
					ey = Mathf.Atan2 (-2f * (x * z - w * y), 1f - 2f * (y * y + z * z));
					ez = 0f;
				}
				return new Vector3 (Mathf.Repeat (ex * Mathf.Rad2Deg, 360f), Mathf.Repeat (ey * Mathf.Rad2Deg, 360f), Mathf.Repeat (ez * Mathf.Rad2Deg, 360f));
			}
		}

		public static Quaternion LookRotation (Vector3 forward)
		{
			return LookRotation (forward, Vector3.up);
		}

		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			Vector3 f = forward.normalized;
			if (f == Vector3.zero)
				return identity;
			Vector3 r = Vector3.Cross (upwards, f).normalized;
			if (r == Vector3.zero)
				r = Vector3.Cross (Vector3.forward, f).normalized;
			Vector3 u = Vector3.Cross (f, r);
			float trace = r.x + u.y + f.z;
			Quaternion q;
			if (trace > 0f) {
				float s = Mathf.Sqrt (trace + 1f) * 2f;
				q = new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, 0.25f * s);
			} else if (r.x > u.y && r.x > f.z) {
				float s = Mathf.Sqrt (1f + r.x - u.y - f.z) * 2f;
				q = new Quaternion (0.25f * s, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			} else if (u.y > f.z) {
				float s = Mathf.Sqrt (1f + u.y - r.x - f.z) * 2f;
				q = new Quaternion ((u.x + r.y) / s, 0.25f * s, (f.y + u.z) / s, (f.x - r.z) / s);
			} else {
				float s = Mathf.Sqrt (1f + f.z - r.x - u.y) * 2f;
				q = new Quaternion ((f.x + r.z) / s, (f.y + u.z) / s, 0.25f * s, (r.y - u.x) / s);
			}
			return q.Normalized ();
		}

		Quaternion Normalized ()
		{
			float m = Mathf.Sqrt (x * x + y * y + z * z + w * w);
			return new Quaternion (x / m, y / m, z / m, w / m);
		}

		public static float Dot (Quaternion a, Quaternion b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		}

		public static float Angle (Quaternion a, Quaternion b)
		{
			float dot = Mathf.Min (Mathf.Abs (Dot (a, b)), 1f);
			return dot > 0.999999f ? 0f : Mathf.Acos (dot) * 2f * Mathf.Rad2Deg;
		}

		public static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01 (t);
			float cos = Dot (a, b);
			if (cos < 0f) {
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
				cos = -cos;
			}
			float wa = 1f - t, wb = t;
			if (cos < 0.9995f) {
				float angle = Mathf.Acos (cos);
				float sin = Mathf.Sin (angle);
				wa = Mathf.Sin ((1f - t) * angle) / sin;
				wb = Mathf.Sin (t * angle) / sin;
			}
			return new Quaternion (a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb).Normalized ();
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = 2f * Vector3.Cross (u, v);
			return v + q.w * t + Vector3.Cross (u, t);
		}

		public static bool operator == (Quaternion a, Quaternion b) { return Dot (a, b) > 0.999999f; }
		public static bool operator != (Quaternion a, Quaternion b) { return !(a == b); }

		public override bool Equals (object other) { return other is Quaternion q && this == q; }
		public override int GetHashCode () { return x.GetHashCode () ^ (y.GetHashCode () << 2) ^ (z.GetHashCode () >> 2) ^ w.GetHashCode (); }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI / 180f;
		public const float Rad2Deg = 180f / PI;

		public static float Abs (float f) { return Math.Abs (f); }
		public static float Min (float a, float b) { return a < b ? a : b; }
		public static float Max (float a, float b) { return a > b ? a : b; }
		public static float Sqrt (float f) { return (float)Math.Sqrt (f); }
		public static float Sin (float f) { return (float)Math.Sin (f); }
		public static float Cos (float f) { return (float)Math.Cos (f); }
		public static float Asin (float f) { return (float)Math.Asin (f); }
		public static float Acos (float f) { return (float)Math.Acos (f); }
		public static float Atan2 (float y, float x) { return (float)Math.Atan2 (y, x); }
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static int Clamp (int value, int min, int max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp01 (float value) { return Clamp (value, 0f, 1f); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01 (t); }
		public static float Repeat (float t, float length) { return Clamp (t - (float)Math.Floor (t / length) * length, 0f, length); }

		public static float DeltaAngle (float current, float target)
		{
			float delta = Repeat (target - current, 360f);
			return delta > 180f ? delta - 360f : delta;
		}

		public static float LerpAngle (float a, float b, float t)
		{
			return a + DeltaAngle (a, b) * Clamp01 (t);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static int Range (int min, int max)
		{
			return max > min ? generator.Next (min, max) : min;
		}

		public static float Range (float min, float max)
		{
			// NextDouble stays below 1, so max itself never comes out, while Unity's float Range
			// can return max.
			return min + (float)generator.NextDouble () * (max - min);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1f, 1f, 1f); } }
		public static Color green { get { return new Color (0f, 1f, 0f); } }

		public static bool operator == (Color x, Color y) { return Mathf.Abs (x.r - y.r) + Mathf.Abs (x.g - y.g) + Mathf.Abs (x.b - y.b) + Mathf.Abs (x.a - y.a) < 1e-5f; }
		public static bool operator != (Color x, Color y) { return !(x == y); }

		public override bool Equals (object other) { return other is Color c && this == c; }
		public override int GetHashCode () { return r.GetHashCode () ^ (g.GetHashCode () << 2) ^ (b.GetHashCode () >> 2) ^ a.GetHashCode (); }
		public override string ToString () { return string.Format ("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float xMin { get { return x; } }
		public float yMin { get { return y; } }
		public float xMax { get { return x + width; } }
		public float yMax { get { return y + height; } }
	}
}
