// Stand-in for the Unity engine, which is not rebuilt here: only the members that the scripts call,
// and the state through which the host (example/ and tests/) drives them. No renderer, no physics.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public ParticleSystem particleSystem { get { return (ParticleSystem) gameObject.GetComponent(typeof(ParticleSystem)); } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject {
		public bool active = true;
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject() {
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		// Calls the method of that name, public or private, on each component that has one.
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null)
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale;
	}

	public class ParticleSystem : Component {
		public Color startColor;
	}

	public class Camera : Component {
		public static Camera main;

		// A ray from the camera's position through the screen point.
		public Ray ScreenPointToRay(Vector3 point) {
			return new Ray(transform.position, point - transform.position);
		}
	}

	public struct Ray(Vector3 origin, Vector3 direction) {
		public Vector3 GetPoint(float distance) {
			float scale = distance / MathF.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
			return origin + new Vector3(direction.x * scale, direction.y * scale, direction.z * scale);
		}
	}

#pragma warning disable 660, 661
	public struct Vector3(float x, float y, float z) {
		public float x = x, y = y, z = z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		// Within 1e-5 of each other counts as equal, so that float steps can reach a target.
		public static bool operator ==(Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f;
		}

		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		public override string ToString() { return $"({x}, {y}, {z})"; }
	}

	public record struct Color(float r, float g, float b, float a) {
		public static readonly Color blue = new Color(0, 0, 1, 1), red = new Color(1, 0, 0, 1), green = new Color(0, 1, 0, 1),
			yellow = new Color(1, 1, 0, 1), magenta = new Color(1, 0, 1, 1), cyan = new Color(0, 1, 1, 1);

		// t is clamped to 0..1.
		public static Color Lerp(Color a, Color b, float t) {
			t = Math.Clamp(t, 0, 1);
			float s = 1 - t;
			return new Color(a.r * s + b.r * t, a.g * s + b.g * t, a.b * s + b.b * t, a.a * s + b.a * t);
		}
	}

	public static class Input {
		// Set by the host for each frame: whether the left button went down. Fire1 is bound to it.
		public static bool mouseButton0Down;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseButton0Down; }
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && mouseButton0Down; }
	}

	// Advanced and read by the host.
	public static class Time {
		public static float time, timeScale = 1;
	}

	public static class Random {
		// max is excluded.
		public static int Range(int min, int max) { return System.Random.Shared.Next(min, max); }
	}
}
