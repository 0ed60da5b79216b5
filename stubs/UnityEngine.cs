// Stands in for the Unity engine, with only the members called; its Rigidbody only adds up what it is given.
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static readonly Vector3 zero = new Vector3();
		public float magnitude { get { return System.MathF.Sqrt(x*x + y*y + z*z); } }
		public void Normalize() { this = magnitude > 1e-5f ? this / magnitude : zero; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a) { return a * -1f; }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x*f, a.y*f, a.z*f); }
		public static Vector3 operator *(float f, Vector3 a) { return a * f; }
		public static Vector3 operator /(Vector3 a, float f) { return a * (1f / f); }
	}
	public static class Mathf {
		public const float PI = (float)System.Math.PI;
		public static float Clamp(float value, float min, float max) { return System.Math.Clamp(value, min, max); }
	}
	public static class Physics {
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
	}
	public class Transform {
		public Vector3 position, lossyScale;
	}
	public class Rigidbody {
		public Vector3 centerOfMass, velocity, angularVelocity, force, torque, forcePosition;
		public void AddForce(Vector3 f) { force += f; }
		/// <summary>
		/// Adds no torque, unlike Unity, which also turns the body about its centre of mass.
		/// </summary>
		public void AddForceAtPosition(Vector3 f, Vector3 point) { force += f; forcePosition = point; }
		public void AddTorque(Vector3 t) { torque += t; }
	}
	public class MonoBehaviour {
		public Rigidbody rigidbody;
		/// <summary>
		/// A missing method throws here, where Unity only logs an error.
		/// </summary>
		public void SendMessage(string name) {
			GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		}
	}
}
