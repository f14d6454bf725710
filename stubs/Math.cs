// Stand-in for the game engine's Vector3, Quaternion and Transform: only the members that src/
// calls, with System.Numerics doing the rotations.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 left => new Vector3(-1, 0, 0);

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		/// <summary>The point t of the way from a to b, t held between 0 and 1.</summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public struct Quaternion
	{
		internal System.Numerics.Quaternion value;

		Quaternion(System.Numerics.Quaternion value)
		{
			this.value = value;
		}

		public static Quaternion identity => new Quaternion(System.Numerics.Quaternion.Identity);

		/// <summary>Degrees about z, then x, then y.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			const float radians = MathF.PI / 180;
			return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.value * b.value);

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			var turned = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), rotation.value);
			return new Vector3(turned.X, turned.Y, turned.Z);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Moves along the transform's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		/// <summary>Turns by Euler degrees about the transform's own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		/// <summary>Turns forward (z) toward the point, keeping up upward.</summary>
		public void LookAt(Vector3 worldPosition)
		{
			var way = worldPosition - position;
			if (way.magnitude == 0)
				return;
			float degrees = 180 / MathF.PI;
			rotation = Quaternion.Euler(-MathF.Asin(way.y / way.magnitude) * degrees, MathF.Atan2(way.x, way.z) * degrees, 0);
		}

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}
}
