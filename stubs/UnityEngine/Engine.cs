// Stand-in for Unity's player loop (the engine can't be had here); not a Unity API: the driver the console player calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Not a Unity API: loads levels, runs the behaviours' lifecycle and keeps the clock.</summary>
	public static class Engine
	{
		public static string CompanyName = "LorroMex";
		public static string ProductName = "Wortanfang";

		/// <summary>Set by the player; creates the objects of the named scene.</summary>
		public static Action<string> SceneBuilder;
		public static bool IsQuitting;

		/// <summary>Seconds since start; only Frame advances it.</summary>
		public static float Clock { get; private set; }

		internal static List<Transform> Roots = new();
		internal static List<MonoBehaviour> Behaviours = new();
		internal static HashSet<KeyCode> Keys = new();
		internal static string PendingLevel;
		internal static bool Building;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new();

		/// <summary>Loads a pending level, advances the clock, calls Start and Update, clears the keys.</summary>
		public static void Frame(float deltaTime)
		{
			if (PendingLevel is string level)
			{
				PendingLevel = null;
				DestroyAll();
				Application.loadedLevelName = level;
				Building = true;
				try { SceneBuilder?.Invoke(level); }
				finally { Building = false; }
				foreach (var b in Behaviours.ToArray())
					if (!b.awoken && Live(b))
						Wake(b);
			}
			Clock += deltaTime;
			Time.deltaTime = deltaTime;
			foreach (var b in Behaviours.ToArray())
				if (!b.started && b.enabled && Live(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (var b in Behaviours.ToArray())
				if (b.started && b.enabled && Live(b))
					Call(b, "Update");
			Keys.Clear();
		}

		/// <summary>Input.GetKeyDown(key) is true during the next Frame.</summary>
		public static void PressKey(KeyCode key) => Keys.Add(key);

		/// <summary>Calls OnApplicationPause on every behaviour of active objects.</summary>
		public static void ApplicationPause(bool paused)
		{
			foreach (var b in Behaviours.ToArray())
				if (Live(b))
					Call(b, "OnApplicationPause", paused);
		}

		/// <summary>Every object: roots in creation order, each followed by its children, depth-first.</summary>
		public static IEnumerable<GameObject> AllObjects()
		{
			var list = new List<GameObject>();
			Roots.ForEach(t => Collect(t, list));
			return list;
		}

		/// <summary>Destroys everything and starts anew, for tests.</summary>
		public static void Reset()
		{
			DestroyAll();
			PendingLevel = null;
			IsQuitting = false;
			Clock = Time.deltaTime = 0f;
			Keys.Clear();
		}

		static void DestroyAll()
		{
			foreach (var t in Roots.ToArray())
				Object.Destroy(t.gameObject);
		}

		internal static bool Live(MonoBehaviour b) => !b.destroyed && b.gameObject.activeInHierarchy;

		internal static List<GameObject> Collect(Transform t, List<GameObject> list)
		{
			list.Add(t.gameObject);
			foreach (var c in t.children)
				Collect(c, list);
			return list;
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			if (b.enabled && Live(b))
				Call(b, "OnEnable");
		}

		/// <summary>Calls a lifecycle method by name, found on the type or a base type.</summary>
		internal static void Call(MonoBehaviour b, string name, params object[] args)
		{
			var key = (b.GetType(), name);
			if (!methods.TryGetValue(key, out var m))
			{
				for (var t = key.Item1; m == null && t != null; t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.GetTypeArray(args), null);
				methods[key] = m;
			}
			m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
