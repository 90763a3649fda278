// Stand-in for the Unity engine's value types: vectors, rotations, colours, rectangles and the
// coroutine's wait, with only the members the scripts call.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public static readonly Vector2 zero = new Vector2();
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3();

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString()
		{
			// Up to six significant digits with a dot, so 0.01 prints as 0.01; Unity's default
			// ToString rounds to a fixed number of decimals.
			return "(" + Text(x) + ", " + Text(y) + ", " + Text(z) + ")";
		}

		internal static string Text(float f)
		{
			return f.ToString("G6", CultureInfo.InvariantCulture);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		private Quaternion(double x, double y, double z, double w)
		{
			this.x = (float)x;
			this.y = (float)y;
			this.z = (float)z;
			this.w = (float)w;
		}

		// Degrees; turned about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Turn(y, 0, 1, 0) * Turn(x, 1, 0, 0) * Turn(z, 0, 0, 1);
		}

		private static Quaternion Turn(float degrees, int ax, int ay, int az)
		{
			double half = degrees * Math.PI / 360, s = Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x, a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		// The shorter way from a to b, normalised.
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			Quaternion q = new Quaternion(a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t, a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
			double n = Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public Vector3 eulerAngles
		{
			get
			{
				double sinX = -2 * (y * z - w * x), m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				double cosX = Math.Sqrt(m10 * m10 + m11 * m11);
				if (cosX < 1e-4)
				{
					// Looking straight up or down: the turn about z is folded into the one about y.
					return new Vector3(Degrees(Math.Atan2(sinX, cosX)), Degrees(Math.Atan2(Math.Sign(sinX) * 2 * (x * y - w * z), 1 - 2 * (y * y + z * z))), 0);
				}
				return new Vector3(Degrees(Math.Atan2(sinX, cosX)), Degrees(Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))), Degrees(Math.Atan2(m10, m11)));
			}
		}

		private static float Degrees(double radians)
		{
			// Rounded to four decimals before wrapping into 0 to 360, so a turn of 25.00003 reads
			// as 25 and -90 reads as 270; Unity does not round.
			double d = Math.Round(radians * 180 / Math.PI, 4);
			return (float)((d % 360 + 360) % 360);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color black = new Color(0, 0, 0, 1);

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		/// <summary>
		/// Keeps none of its numbers, unlike Unity's Rect, which stores x, y, width and height.
		/// </summary>
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
	}
}
