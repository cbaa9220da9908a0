// Stand-in for the Unity engine: the vector, rotation, curve and random-number types that the game's scripts use.
// Written for this project; it is not Unity's code. Euler angles are in Unity's order: z, then x, then y.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		/// <summary>
		/// Internal here; Unity's magnitude is public.
		/// </summary>
		internal float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		internal static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) / distance * maxDistanceDelta;
		}

		public static Vector3 RotateTowards (Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
		{
			float from = current.magnitude, to = target.magnitude;
			Vector3 a = current / from, b = target / to;
			double angle = Math.Acos(Math.Max(-1, Math.Min(1, a.x * b.x + a.y * b.y + a.z * b.z)));
			if (angle > maxRadiansDelta)
				b = (a * (float)Math.Sin(angle - maxRadiansDelta) + b * (float)Math.Sin(maxRadiansDelta)) / (float)Math.Sin(angle);
			return b * (from + Math.Max(-maxMagnitudeDelta, Math.Min(maxMagnitudeDelta, to - from)));
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3(q.x, q.y, q.z), t = Vector3.Cross(axis, v) * 2;
			return v + t * q.w + Vector3.Cross(axis, t);
		}

		public static Quaternion Inverse (Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis(y, new Vector3(0, 1, 0)) * Axis(x, new Vector3(1, 0, 0)) * Axis(z, new Vector3(0, 0, 1));
		}

		static Quaternion Axis (float degrees, Vector3 axis)
		{
			double half = degrees * Math.PI / 360;
			Vector3 v = axis * (float)Math.Sin(half);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
		}

		public static Quaternion LookRotation (Vector3 forward)
		{
			return LookRotation(forward, Vector3.up);
		}

		internal static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			Vector3 z = forward / forward.magnitude, x = Vector3.Cross(upwards, z), y;
			x = x / x.magnitude;
			y = Vector3.Cross(z, x);
			Vector3 angles = Angles(z.y, z.x, z.z, x.y, y.y);
			return Euler(angles.x, angles.y, angles.z);
		}

		internal Vector3 EulerAngles ()
		{
			return Angles(2 * (y * z - w * x), 2 * (x * z + w * y), 1 - 2 * (x * x + y * y), 2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
		}

		// Angles in degrees, 0 to 360, from these elements of the rotation matrix (row, column): 12, 02, 22, 10, 11.
		static Vector3 Angles (float m12, float m02, float m22, float m10, float m11)
		{
			return new Vector3(Degrees(Math.Asin(Math.Max(-1, Math.Min(1, -m12)))), Degrees(Math.Atan2(m02, m22)), Degrees(Math.Atan2(m10, m11)));
		}

		static float Degrees (double radians)
		{
			float degrees = (float)(radians * 180 / Math.PI);
			return degrees < 0 ? degrees + 360 : degrees;
		}
	}

	public static class Mathf
	{
		public static int CeilToInt (float f) { return (int)Math.Ceiling(f); }
	}

	public static class Random
	{
		static System.Random _random = new System.Random();

		public static int Range (int min, int max) { return _random.Next(min, max); }

		/// <summary>
		/// Never returns max here, since NextDouble stays below 1; Unity's float Range includes
		/// both ends.
		/// </summary>
		public static float Range (float min, float max) { return min + (float)_random.NextDouble() * (max - min); }
	}

	public struct Keyframe
	{
		public float time, value;

		public Keyframe (float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;

		public AnimationCurve (params Keyframe[] keys) { this.keys = keys; }

		/// <summary>
		/// Interpolates linearly between neighbouring keys and holds the end values outside them;
		/// Unity's curves use each key's tangents, so values between keys differ from these.
		/// </summary>
		public float Evaluate (float time)
		{
			if (time <= keys[0].time)
				return keys[0].value;
			for (int i = 1; i < keys.Length; i++) {
				if (time <= keys[i].time)
					return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
			}
			return keys[keys.Length - 1].value;
		}
	}
}
