// Stand-in for the Unity engine, not Unity itself: the value types and enums that src/ calls.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity => new Quaternion { w = 1 };

		// The shortest turn from one direction to the other: axis from × to, w = |from||to| + from·to.
		public static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			var q = new Quaternion { x = from.y * to.z - from.z * to.y, y = from.z * to.x - from.x * to.z, z = from.x * to.y - from.y * to.x,
				w = MathF.Sqrt((from.x * from.x + from.y * from.y + from.z * from.z) * (to.x * to.x + to.y * to.y + to.z * to.z))
					+ from.x * to.x + from.y * to.y + from.z * to.z };
			var length = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion { x = q.x / length, y = q.y / length, z = q.z / length, w = q.w / length };
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black => new Color(0, 0, 0);
		public static Color white => new Color(1, 1, 1);
		public static Color grey => new Color(0.5f, 0.5f, 0.5f);
		public static Color gray => grey;
		public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}

	public static class Mathf
	{
		public static float Ceil(float f) => MathF.Ceiling(f);
	}

	public static class Random
	{
		public static float value => (float)System.Random.Shared.NextDouble();
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public enum KeyCode { Escape, Space, Alpha0, Alpha1 }
	public enum ScaleMode { ScaleToFit }
	public enum QualityLevel { Fast, Good, Fantastic }
}
