// Stand-in for the Unity engine, not the engine: the vectors, math and small types that src/ uses.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public override string ToString() {
			return FormattableString.Invariant($"({x:F2}, {y:F2})");
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 v, float f) {
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public override string ToString() {
			return FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
		}
	}

	public static class Mathf {
		public static float Sin(float f) {
			return (float)Math.Sin(f);
		}

		public static float Abs(float f) {
			return Math.Abs(f);
		}

		public static float Lerp(float a, float b, float t) {
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		public static float SmoothStep(float from, float to, float t) {
			t = Math.Clamp(t, 0, 1);
			return Lerp(from, to, t * t * (3 - 2 * t));
		}
	}

	/// <summary>
	/// This enum has five keys numbered from zero, whereas Unity's KeyCode has many more and gives
	/// them key-code values, such as Escape = 27.
	/// </summary>
	public enum KeyCode { LeftShift, RightShift, LeftArrow, RightArrow, Escape }

	public enum Space { World, Self }

	[Flags]
	public enum CollisionFlags { None = 0, CollidedBelow = 4 }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute {
		public readonly Type type;

		public RequireComponent(Type requiredComponent) {
			type = requiredComponent;
		}
	}

	public sealed class HideInInspector : Attribute {
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class RenderSettings {
		public static float fogDensity { get; set; }
	}
}
