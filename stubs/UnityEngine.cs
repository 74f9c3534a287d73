// Stand-in for the Unity engine: only the members that src/ and the example call, and a plain frame loop (Scene.Frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a null check here; Unity's operator also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Accepts only a GameObject and copies its components memberwise; Unity's Instantiate
			// takes any Object and clones the full hierarchy.
			GameObject o = (GameObject)original, g = new GameObject(o.name + "(Clone)");
			g.components = o.components.Select(c => c.CloneFor(g)).ToList();
			g.transform.position = position;
			g.transform.rotation = rotation;
			return g;
		}
	}

	public class GameObject : Object
	{
		public List<Component> components = new List<Component>();
		public bool activeSelf = true;
		internal bool started;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Scene.objects.Add(this);
		}

		public Transform transform => GetComponent<Transform>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// Calls the method, private or not, on every script of the object that has it
		public void SendMessage(string method, object value = null)
		{
			foreach(Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(m != null)
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		internal Component CloneFor(GameObject g)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = g;
			c.name = g.name;
			return c;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) { Scene.Resume(routine); }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// The loaded scene and its frame loop
	public static class Scene
	{
		public static List<GameObject> objects = new List<GameObject>();
		static Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();

		public static void Clear()
		{
			objects.Clear();
			routines.Clear();
			Time.timeScale = 1;
		}

		internal static void Resume(IEnumerator routine)
		{
			if(routine.MoveNext())
				routines[routine] = routine.Current is WaitForSeconds ? ((WaitForSeconds)routine.Current).seconds : 0;
			else
				routines.Remove(routine);
		}

		public static void Frame(float seconds)
		{
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			foreach(IEnumerator r in routines.Keys.ToList())
				routines[r] -= Time.deltaTime;
			List<IEnumerator> due = routines.Where(r => r.Value <= 0).Select(r => r.Key).ToList();
			List<GameObject> active = objects.Where(g => g.activeSelf).ToList();
			foreach(GameObject g in active.Where(g => !g.started))
			{
				g.started = true;
				g.SendMessage("Start");
			}
			foreach(GameObject g in active)
				g.SendMessage("Update");
			foreach(IEnumerator r in due)
				Resume(r);
			Input.mouseDown = false;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
		public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
	}

	public static class Random
	{
		static System.Random r = new System.Random();

		public static Vector3 onUnitSphere
		{
			get
			{
				float z = (float)r.NextDouble() * 2 - 1, a = (float)r.NextDouble() * 2 * MathF.PI, s = MathF.Sqrt(1 - z * z);
				return new Vector3(s * MathF.Cos(a), s * MathF.Sin(a), z);
			}
		}

		public static Quaternion rotation
		{
			get
			{
				Vector3 v = onUnitSphere;
				float a = (float)r.NextDouble() * MathF.PI, s = MathF.Sin(a);
				return new Quaternion { x = v.x * s, y = v.y * s, z = v.z * s, w = MathF.Cos(a) };
			}
		}
	}

	public enum ForceMode { Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		/// <summary>
		/// ForceMode is ignored and the torque is added straight to angularVelocity; Unity scales
		/// an impulse by the body's inertia.
		/// </summary>
		public void AddTorque(Vector3 torque, ForceMode mode) { angularVelocity += torque; }
	}

	public static class Time
	{
		public static float deltaTime, unscaledDeltaTime, timeScale = 1;
	}

	public static class Input
	{
		public static bool mouseDown;
		public static bool GetMouseButtonDown(int button) => mouseDown;
	}

	// Kept in a small file in the working folder, a "key=value" line each
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";

		static Dictionary<string, int> Read() => File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();

		public static int GetInt(string key) => Read().GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		/// <summary>
		/// LoadLevel, OpenURL and Quit only print here; Unity loads the scene, opens the link or
		/// quits.
		/// </summary>
		public static void LoadLevel(string name) { Console.WriteLine("Application.LoadLevel " + name); }
		public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); }
		public static void Quit() { Console.WriteLine("Application.Quit"); }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			// Prints only while the listener volume is above 0; in Unity a muted source still
			// plays, just silently.
			if(AudioListener.volume > 0)
				Console.WriteLine("AudioSource.Play " + name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
