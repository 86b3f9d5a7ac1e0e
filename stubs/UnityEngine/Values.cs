// Stand-in for the Unity engine's value types (UnityEngine): vectors, rotation, colour, rectangle.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Vector, rotation, colour and rectangle values for the game.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 left => new Vector3(-1, 0);
		public static Vector3 right => new Vector3(1, 0);
		public static Vector3 up => new Vector3(0, 1);
		public static Vector3 down => new Vector3(0, -1);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		/// <summary>Equal when closer than 1e-5, as in Unity.</summary>
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => HashCode.Combine(x, y, z);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 way = target - current;
			float distance = way.magnitude;
			return distance <= maxDistanceDelta || distance == 0 ? target : current + way * (maxDistanceDelta / distance);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public static Vector2 zero => new Vector2();
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
	}

	public struct Quaternion
	{
		/// <summary>
		/// Identity here is the default of a struct with no fields, unlike Unity, whose identity is
		/// the rotation (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1);
		public static Color green => new Color(0, 1, 0);
		public override string ToString() => $"RGBA({r:0.00}, {g:0.00}, {b:0.00}, {a:0.00})";
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// The right and top edges count as inside here, unlike Unity, which excludes them.
		/// </summary>
		public bool Contains(Vector3 point) => point.x >= x && point.x <= x + width && point.y >= y && point.y <= y + height;
		public override string ToString() => $"({x:0}, {y:0}, {width:0}, {height:0})";
	}

	public enum TextAnchor { UpperCenter }
}
