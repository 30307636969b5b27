// Stand-in for the Unity player's own loop, not Unity itself: it holds the running scene and runs
// its frames, and gives the host (the example program, the tests) what the editor and the device
// would: building a scene in code, prefabs, a released key, two colliders meeting, one frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>What builds each scene, by the name that Application.LoadLevel takes.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string scene;
		public static bool quit;
		/// <summary>The exceptions that scripts threw, one line each; the frame goes on, as in Unity.</summary>
		public static readonly List<string> errors = new List<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		internal static string nextScene;
		static HashSet<KeyCode> released = new HashSet<KeyCode>();
		static bool running;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static IEnumerable<GameObject> Objects { get { return objects; } }

		/// <summary>The first object of the scene by that name, shown or hidden, or null.</summary>
		public static GameObject Find(string name)
		{
			return objects.FirstOrDefault(o => o.name == name);
		}

		/// <summary>An object that the scene does not run, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name, string tag = "Untagged")
		{
			return new GameObject(name, false) { tag = tag };
		}

		public static void Load(string name)
		{
			foreach (GameObject o in objects)
				o.inScene = false;
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			nextScene = null;
			running = false;
			scene = name;
			scenes[name]();
		}

		/// <summary>The key was pressed and released before the next frame.</summary>
		public static void ReleaseKey(KeyCode key)
		{
			released.Add(key);
		}

		/// <summary>Both sides get OnTriggerEnter with the other's collider.</summary>
		public static void Touch(GameObject player, GameObject other)
		{
			other.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
			player.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
		}

		/// <summary>One frame of the given length in seconds.</summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			keysUp = released;
			released = new HashSet<KeyCode>();
			running = true;
			foreach (GameObject o in objects.ToList())
				Wake(o);
			Each("Start", c => c.awoken && !c.started, c => c.started = true);
			if (Time.timeScale > 0)
				Each("FixedUpdate", c => c.started, c => { });
			Each("Update", c => c.started, c => { });
			foreach (Coroutine coroutine in routines.ToList())
				if (!coroutine.done && coroutine.owner.gameObject.inScene && coroutine.Due)
					Run(coroutine.owner, "coroutine", coroutine.Advance);
			foreach (GameObject o in doomed.ToList())
				Remove(o);
			doomed.Clear();
			routines.RemoveAll(c => c.done || !c.owner.gameObject.inScene);
			keysUp.Clear();
			if (nextScene != null)
				Load(nextScene);
		}

		/// <summary>Awake for the object's components that are shown and have not woken yet.</summary>
		internal static void Wake(GameObject o)
		{
			if (!running || !o.inScene || !o.activeInHierarchy)
				return;
			foreach (Component c in o.components.ToList())
				if (!c.awoken)
				{
					c.awoken = true;
					Call(c, "Awake", null);
				}
			foreach (Transform child in o.transform.children.ToList())
				Wake(child.gameObject);
		}

		static void Each(string method, Func<Component, bool> when, Action<Component> mark)
		{
			foreach (GameObject o in objects.ToList())
				foreach (Component c in o.components.ToList())
					if (o.inScene && o.activeInHierarchy && when(c))
					{
						mark(c);
						Call(c, method, null);
					}
		}

		static void Remove(GameObject o)
		{
			o.inScene = false;
			objects.Remove(o);
			foreach (Transform child in o.transform.children.ToList())
				Remove(child.gameObject);
		}

		/// <summary>Calls the component's method of that name, if it has one, with the value if it takes one.</summary>
		internal static void Call(Component c, string name, object value)
		{
			string key = c.GetType().FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
				methods[key] = method = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = parameters.Select(p => value ?? (p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null)).ToArray();
			Run(c, name, () => method.Invoke(c, args));
		}

		static void Run(Component c, string what, Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				string line = c.GetType().Name + "." + what + ": " + inner.GetType().Name + ": " + inner.Message;
				errors.Add(line);
				Console.WriteLine(line);
			}
		}
	}
}
