// Stands in for Unity's value types (Color, Color32, Rect, Vector2, Vector3, Matrix4x4), Mathf and Random.
using System;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		// Component-wise, not clamped, as in Unity.
		public static Color operator +(Color x, Color y) { return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a); }
		public static Color operator -(Color x, Color y) { return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }
		// Approximate, as Unity's.
		public static bool operator ==(Color x, Color y)
		{
			Color d = x - y;
			return d.r * d.r + d.g * d.g + d.b * d.b + d.a * d.a < 1e-10f;
		}
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color && this == (Color)o; }
		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Rect
	{
		public float x { get; set; }
		public float y { get; set; }
		public float width { get; set; }
		public float height { get; set; }
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public static bool operator ==(Rect p, Rect q) { return p.x == q.x && p.y == q.y && p.width == q.width && p.height == q.height; }
		public static bool operator !=(Rect p, Rect q) { return !(p == q); }
		public override bool Equals(object o) { return o is Rect && this == (Rect)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ width.GetHashCode() ^ height.GetHashCode(); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 operator -(Vector2 p, Vector2 q) { return new Vector2(p.x - q.x, p.y - q.y); }
		public static bool operator ==(Vector2 p, Vector2 q) { Vector2 d = p - q; return d.x * d.x + d.y * d.y < 1e-10f; }
		public static bool operator !=(Vector2 p, Vector2 q) { return !(p == q); }
		public override bool Equals(object o) { return o is Vector2 && this == (Vector2)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode(); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 p, Vector3 q) { return new Vector3(p.x + q.x, p.y + q.y, p.z + q.z); }
		public static Vector3 operator -(Vector3 p, Vector3 q) { return new Vector3(p.x - q.x, p.y - q.y, p.z - q.z); }
		public static float Distance(Vector3 p, Vector3 q) { Vector3 d = p - q; return Mathf.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
	}

	// Only what GUI.matrix needs: identity, product, and the pivot transforms of GUIUtility.
	public struct Matrix4x4
	{
		float[] m;
		float this[int row, int col] { get { return m == null ? (row == col ? 1f : 0f) : m[row * 4 + col]; } }
		/// <summary>
		/// A new Matrix4x4 reads as identity here, because a null array gives 1 on the diagonal. In
		/// Unity, new Matrix4x4() is all zeros and only Matrix4x4.identity is the identity.
		/// </summary>
		public static Matrix4x4 identity { get { return new Matrix4x4(); } }
		public static Matrix4x4 operator *(Matrix4x4 p, Matrix4x4 q)
		{
			Matrix4x4 r = new Matrix4x4 { m = new float[16] };
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					for (int k = 0; k < 4; k++)
						r.m[i * 4 + j] += p[i, k] * q[k, j];
			return r;
		}
		internal static Matrix4x4 Make(float m00, float m01, float m03, float m10, float m11, float m13)
		{
			Matrix4x4 r = new Matrix4x4 { m = new float[16] };
			r.m[0] = m00; r.m[1] = m01; r.m[3] = m03; r.m[4] = m10; r.m[5] = m11; r.m[7] = m13; r.m[10] = 1; r.m[15] = 1;
			return r;
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		/// <summary>
		/// Only the int overload is here, whereas Unity also has Max for floats and for several
		/// values.
		/// </summary>
		public static int Max(int a, int b) { return Math.Max(a, b); }
	}

	public static class Random
	{
		internal static System.Random rng = new System.Random();
		// int: max exclusive (min when the range is empty); float: max inclusive.
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		public static float Range(float min, float max) { return min + (max - min) * (rng.Next(0, (1 << 24) + 1) / (float)(1 << 24)); }
	}
}
