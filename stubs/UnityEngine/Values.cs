// Stand-in for the Unity engine's value types (Vector2, Vector3, Color, Bounds) and the small
// types the scripts name (WaitForSeconds, RequireComponent). Not the engine: only what is called.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0f); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString () { return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	/// <summary>An axis-aligned box given by its centre and size.</summary>
	public struct Bounds {
		public Vector3 center;
		public Vector3 size;

		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		public Vector3 min { get { return new Vector3 (center.x - size.x / 2f, center.y - size.y / 2f, center.z - size.z / 2f); } }
		public Vector3 max { get { return new Vector3 (center.x + size.x / 2f, center.y + size.y / 2f, center.z + size.z / 2f); } }
	}

	/// <summary>Yielded by a coroutine: it resumes once this much game time has passed.</summary>
	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>AddComponent adds the named component first when the object lacks it.</summary>
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute {
		public readonly Type requiredType;

		public RequireComponent (Type requiredType) { this.requiredType = requiredType; }
	}
}
