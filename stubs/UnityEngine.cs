// A plain stand-in for the Unity engine: only what the scripts and Program.cs call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject(original.name);
			copy.transform.position = position;
			foreach (var component in ((GameObject)original).components) copy.Add((Component)component.MemberwiseClone());
			return copy;
		}

		/// <summary>
		/// Removes the object from the scene list at once and ignores the delay; Unity destroys it
		/// after the delay, at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f) => GameObject.all.Remove((GameObject)obj);
	}

	public class GameObject : Object {
		public static List<GameObject> all = new();
		public List<Component> components = new();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() => Add(new T());

		internal T Add<T>(T component) where T : Component {
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A name that no component has is skipped silently; by default Unity logs an error for a
		/// message without a receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (var component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke(component, value == null ? null : new[] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public void SendMessageUpwards(string methodName) => gameObject.SendMessage(methodName);
	}

	public class MonoBehaviour : Component { }
	public class Transform : Component { public Vector3 position; }
	public class Renderer : Component { public Material material; public bool enabled = true; }
	public class Collider : Component { public bool enabled = true; }
	public class Rigidbody : Component { public Vector3 velocity; }
	/// <summary>
	/// Prints the clip name rather than playing it, which is what the tests look for.
	/// </summary>
	public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Console.WriteLine(clip.name); }
	public class AudioClip : Object { }
	public class Material : Object { }

	public class Collision { public GameObject gameObject; public Transform transform => gameObject.transform; }

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public void Normalize() {
			var magnitude = MathF.Sqrt(x * x + y * y + z * z);
			this = magnitude > 1E-05f ? new(x / magnitude, y / magnitude, z / magnitude) : default;
		}

		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion { public static Quaternion identity; public static Quaternion Euler(Vector3 euler) => identity; }

	public static class Random {
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public static class Resources {
		public static Object Load(string path) => System.IO.File.Exists($"{AppContext.BaseDirectory}Resources/{path}.mat") ? new Material { name = path } : null;
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static KeyCode key;
		public static bool GetKeyDown(KeyCode key) => Input.key == key;
	}

	public static class Application {
		public static event Action quitting;
		public static void Quit() => quitting?.Invoke();
	}

	public static class Screen { public static int sleepTimeout; }
	public static class SleepTimeout { public const int NeverSleep = -1; }
}

namespace UnityEngine.UI { }
