// A stand-in for the Unity engine: only what src/ and the example call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => (Rigidbody) gameObject.components.Find (c => c is Rigidbody);
	}

	public class MonoBehaviour : Component { }

	public class Collider : Component { }

	public class GameObject {
		static List<GameObject> made = new ();
		internal List<Component> components = new ();
		string tag;
		public Transform transform;

		public GameObject (string tag) {
			this.tag = tag;
			transform = AddComponent<Transform> ();
			made.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public static GameObject FindWithTag (string tag) => made.FindLast (o => o.tag == tag);

		public void SendMessage (string name, object value = null) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.NonPublic);
				method?.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		/// <summary>
		/// Setting parent moves nothing here; in Unity a child follows its parent.
		/// </summary>
		public Transform parent;

		/// <summary>
		/// Only z turns here; Unity also turns about x and y.
		/// </summary>
		public void Rotate (float x, float y, float z) => rotation.angle += z;

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.Euler (axis * angle);
			position = point + turn * (position - point);
			rotation.angle += turn.angle;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 up = new (0, 1, 0), right = new (1, 0, 0), forward = new (0, 0, 1);

		public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator * (Vector3 a, float d) => new (a.x * d, a.y * d, a.z * d);

		public static float Angle (Vector3 from, Vector3 to) => MathF.Acos (Math.Clamp (Dot (from, to) / MathF.Sqrt (Dot (from, from) * Dot (to, to)), -1, 1)) * 180 / MathF.PI;

		static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static float Distance (Vector3 a, Vector3 b) => MathF.Sqrt (Dot (a - b, a - b));
		public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";
	}

	// Only an angle about z, in degrees: the scripts turn only about z.
	public struct Quaternion {
		public float angle;
		public static Quaternion Euler (Vector3 euler) => new () { angle = euler.z };

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			float radians = q.angle * MathF.PI / 180, cos = MathF.Cos (radians), sin = MathF.Sin (radians);
			return new (v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
		}
	}

	public enum ForceMode { Impulse }

	public class Rigidbody : Component {
		public bool useGravity, isKinematic;
		public Vector3 velocity;

		// The mass is 1.
		public void AddRelativeForce (Vector3 force, ForceMode mode) => velocity += transform.rotation * force;
	}

	public static class Input {
		public static bool mouseButtonUp;
		public static bool GetMouseButtonUp (int button) => mouseButtonUp;
	}

	public static class Time {
		/// <summary>
		/// Fixed here; in Unity it varies each frame.
		/// </summary>
		public const float deltaTime = 0.02f;
	}

	public static class Random {
		public static int Range (int min, int max) => System.Random.Shared.Next (min, max);
	}
}
