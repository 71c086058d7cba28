// Stand-in for the Unity engine: vectors, rotations and colours.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, this stub's Vector3 has only the members below.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(Dot(this, this)); }
		}

		/// <summary>The part of the vector that lies along the normal.</summary>
		public static Vector3 Project(Vector3 vector, Vector3 onNormal)
		{
			// A zero normal gives NaN parts in this stub, whereas Unity's Project returns zero for
			// it.
			return onNormal * (Dot(vector, onNormal) / Dot(onNormal, onNormal));
		}

		internal static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity
		{
			// Gives all four parts zero in this stub, whereas Unity's identity has w set to 1.
			get { return new Quaternion(); }
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1, 1, 1, 1); }
		}
	}
}
