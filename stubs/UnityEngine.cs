// Stand-in for the parts of the Unity engine (Unity 4 API) that the game's scripts call: not
// Unity itself, only enough of it to run the scripts. Engine.cs beside this file runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>Degrees about z, then x, then y, as Unity turns them.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
		}

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here; any other Object fails the cast, while Unity
			// clones any Object.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return copy;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			// Only GameObjects can be destroyed here; Unity also destroys a single component.
			Engine.doomed.Add((GameObject)obj);
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		bool active = true;

		/// <summary>A new object of the running scene, as in Unity.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform(this);
			this.inScene = inScene;
			if (inScene)
				Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Calls no OnEnable or OnDisable, unlike Unity.
			active = value;
			if (value)
				Engine.Wake(this);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			// Awake waits for Engine.Wake in the next frame, while Unity calls it at once on an
			// active object.
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>Calls the method on every component that has one, private or public.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A message no component answers is dropped silently, whereas Unity by default logs an
			// error for it.
			foreach (Component component in components.ToList())
				Engine.Call(component, methodName, value);
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name, true);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			foreach (Component component in components)
				copy.components.Add(component.Copy(copy));
			foreach (Transform child in transform.children.ToList())
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Transform
	{
		public readonly GameObject gameObject;
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		internal Transform(GameObject gameObject) { this.gameObject = gameObject; }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Runs the routine at once to its first yield.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			Engine.routines.Add(coroutine);
			coroutine.Advance();
			return coroutine;
		}
	}

	/// <summary>
	/// Has no shape or physics; trigger calls come only from Engine.Touch.
	/// </summary>
	public class Collider : Component { }

	public class AudioSource : Component
	{
		public bool isPlaying;

		/// <summary>
		/// Only sets the flag; no sound is played.
		/// </summary>
		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		float resumeAt;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

		internal bool Due { get { return Time.time > resumeAt; } }

		internal void Advance()
		{
			done = true;
			done = !routine.MoveNext();
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		/// <summary>Counts scaled time.</summary>
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>Leaves out max.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		/// <summary>Includes max.</summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)(generator.Next(int.MaxValue) / (double)(int.MaxValue - 1));
		}
	}

	/// <summary>Saved values, kept in a plain file that Save writes, one "type, key, value" line each.</summary>
	public static class PlayerPrefs
	{
		public static string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "endless-runner", "playerprefs.txt");
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(path))
						foreach (string[] line in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(l => l.Length == 3))
							values[line[1]] = line[0] == "int" ? int.Parse(line[2], CultureInfo.InvariantCulture) : (object)float.Parse(line[2], CultureInfo.InvariantCulture);
				}
				return values;
			}
		}

		/// <summary>Forgets what was read, so the file at path is read again.</summary>
		public static void Reload() { values = null; }

		public static int GetInt(string key, int defaultValue = 0) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }

		public static float GetFloat(string key) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : 0f; }

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void SetFloat(string key, float value) { Values[key] = value; }

		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
			File.WriteAllLines(path, Values.Select(p => string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}", p.Value is int ? "int" : "float", p.Key, p.Value)));
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		/// <summary>True in the one frame after the key was released.</summary>
		public static bool GetKeyUp(KeyCode key) { return Engine.keysUp.Contains(key); }
	}

	public static class Application
	{
		/// <summary>Replaces the scene at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.nextScene = name; }

		/// <summary>Saves the prefs, as Unity does on quitting, and tells the host to end.</summary>
		public static void Quit() { PlayerPrefs.Save(); Engine.quit = true; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>Stand-in for the namespace that two scripts import; they use nothing of it.</summary>
	public class EventSystem : MonoBehaviour { }
}
