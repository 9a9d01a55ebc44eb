// Stands in for the Unity engine, which can't run here: only what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		// Every GameObject made so far: the scene that Physics.Raycast looks through.
		public static List<GameObject> scene = new List<GameObject>();
		public string name, tag;
		public bool active = true;
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components)
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null)
					continue;
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
				received = true;
			}
			// With no receiver this stub prints a plain line through Debug.Log, whereas Unity's
			// default SendMessage logs an error; the stub also offers the message to every
			// component, not only MonoBehaviours.
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public bool CompareTag(string tag) { return gameObject.tag == tag; }
	}

	public class Transform : Component {}
	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour {}
	public class GUITexture : Behaviour {}
	public class Collider : Component { public Vector3 center, size; }
	public class Collider2D : Component {}
	public class AudioClip { public string name; }

	public class AudioSource : Behaviour
	{
		// There is no sound device.
		public void PlayOneShot(AudioClip clip) { Debug.Log("PlayOneShot " + clip.name); }
	}

	public class Camera : Behaviour
	{
		public static Camera main;

		// The camera stands at the origin looking along +z, one unit a pixel.
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1)); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		/// <summary>
		/// Any index other than 0 or 1 returns z here, whereas Unity's Vector3 indexer throws
		/// IndexOutOfRangeException past 2.
		/// </summary>
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		// The nearest box collider of an active GameObject that the ray meets within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			hit = new RaycastHit();
			foreach (GameObject g in GameObject.scene)
			{
				Collider c = g.GetComponent<Collider>();
				if (c == null || !g.active)
					continue;
				float near = 0, far = maxDistance;
				for (int i = 0; i < 3; i++)
				{
					float o = ray.origin[i], d = ray.direction[i], low = c.center[i] - c.size[i] / 2, high = low + c.size[i];
					if (d == 0)
					{
						if (o < low || o > high)
							far = -1;
						continue;
					}
					float toLow = (low - o) / d, toHigh = (high - o) / d;
					near = Math.Max(near, Math.Min(toLow, toHigh));
					far = Math.Min(far, Math.Max(toLow, toHigh));
				}
				// A ray starting inside a box still counts as a hit here, at distance 0, whereas
				// Unity's Physics.Raycast does not report colliders that contain the ray's origin.
				if (near <= far)
				{
					maxDistance = near;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}

	/// <summary>
	/// Only two phases exist here; Unity also has Moved, Stationary and Canceled.
	/// </summary>
	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// Fed by the host for one frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static int buttonUp = -1;
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static bool GetMouseButtonUp(int button) { return button == buttonUp; }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Application
	{
		public static string loadedLevelName;

		// No scenes exist here: the name is kept and logged.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int value; ints.TryGetValue(key, out value); return value; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
