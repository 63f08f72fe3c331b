// Stand-in for the Unity engine, which is not on these machines: vectors, rotations and the small
// maths that the game's scripts use.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }
		public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public float this[int index]
		{
			// Any index other than 0 or 1 gives z here, where Unity throws for an index outside 0
			// to 2. This stub has no setter, unlike Unity.
			get { return index == 0 ? x : index == 1 ? y : z; }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public Vector3 normalized
		{
			get { return magnitude > 1e-5f ? this / magnitude : zero; }
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Mathf.Clamp01(t);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 n = axis.normalized * (float)Math.Sin(angle * Mathf.Deg2Rad / 2f);
			return new Quaternion(n.x, n.y, n.z, (float)Math.Cos(angle * Mathf.Deg2Rad / 2f));
		}

		/// <summary>
		/// Turns z degrees about z, then x about x, then y about y.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, Vector3.up) * AngleAxis(x, new Vector3(1f, 0f, 0f)) * AngleAxis(z, Vector3.forward);
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			return Euler(-(float)Math.Asin(f.y) / Mathf.Deg2Rad, (float)Math.Atan2(f.x, f.z) / Mathf.Deg2Rad, 0f);
		}

		public Vector3 eulerAngles
		{
			get
			{
				double ex = Math.Asin(Math.Clamp(-2f * (y * z - w * x), -1f, 1f));
				double ey = Math.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
				double ez = Math.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians)
		{
			return (float)((radians * 180.0 / Math.PI + 360.0) % 360.0);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2f;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	/// <summary>
	/// Only translation and scale reach the GUI; the rotation is kept but not applied.
	/// </summary>
	public struct Matrix4x4
	{
		Vector3 translation;
		Vector3 scale;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Matrix4x4 m = new Matrix4x4();
			m.translation = pos;
			m.scale = s;
			return m;
		}

		internal Rect Apply(Rect r)
		{
			return new Rect(translation.x + r.x * scale.x, translation.y + r.y * scale.y, r.width * scale.x, r.height * scale.y);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(float px, float py)
		{
			return px >= x && px < x + width && py >= y && py < y + height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180.0);

		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}

		/// <summary>
		/// Halves round to the even number, as in Unity.
		/// </summary>
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp01(t);
		}

		internal static float Clamp01(float t)
		{
			return Math.Clamp(t, 0f, 1f);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>
		/// min to max, both included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}

		/// <summary>
		/// min included, max excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			// Here, min above max throws ArgumentOutOfRangeException from System.Random, while
			// Unity returns a value without throwing.
			return generator.Next(min, max);
		}
	}
}
