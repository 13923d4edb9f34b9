// Stand-in for the Unity engine's value types and maths (not Unity): the members that are called.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 up { get { return new Vector2(0, 1); } }

		/// <summary>The unsigned angle between two directions, 0 to 180 degrees.</summary>
		public static float Angle(Vector2 from, Vector2 to)
		{
			double length = Math.Sqrt((from.x * from.x + from.y * from.y) * (to.x * to.x + to.y * to.y));
			if (length == 0)
				return 0;
			double cos = Math.Clamp((from.x * to.x + from.y * to.y) / length, -1, 1);
			return (float)(Math.Acos(cos) * 180 / Math.PI);
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###})", x, y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
		}
	}

	/// <summary>A rotation kept as its Euler angles.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public static class Mathf
	{
		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			return Math.Min(Math.Max(value, min), max);
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		/// <summary>
		/// This stub compares against a fixed tolerance of 1e-6, unlike Unity, which scales the
		/// tolerance with the larger of the two magnitudes. Large values that Unity treats as equal
		/// can therefore differ here.
		/// </summary>
		public static bool Approximately(float a, float b)
		{
			return Math.Abs(a - b) < 1e-6f;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>A whole number from min up to, but not including, max.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}
