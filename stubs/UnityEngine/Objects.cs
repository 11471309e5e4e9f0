// Stand-in for Unity's Object, GameObject, Component, Behaviour and Transform (the engine can't be had here): a plain scene tree.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Base of everything in the scene.</summary>
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>Destroys a GameObject with its children (OnDestroy first) or removes a Component.</summary>
		public static void Destroy(Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			var all = obj is GameObject go ? Engine.Collect(go.transform, new()) : new();
			var parts = obj is Component c ? new List<Component> { c } : new();
			all.ForEach(g => parts.AddRange(g.components));
			foreach (var x in parts)
				if (x is MonoBehaviour b && !b.destroyed)
					Engine.Call(b, "OnDestroy");
			if (all.Count > 0)
				all[0].transform.Detach();
			all.ForEach(g => g.destroyed = true);
			foreach (var x in parts)
			{
				x.destroyed = true;
				x.gameObject.components.Remove(x);
				Engine.Behaviours.Remove(x as MonoBehaviour);
			}
		}
	}

	/// <summary>An object of the scene, holding components.</summary>
	public class GameObject : Object
	{
		internal List<Component> components = new();

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => this.activeSelf && (this.transform.parent?.gameObject.activeInHierarchy ?? true);

		/// <summary>Creates an active root object of the current scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.Roots.Add(this.transform);
		}

		/// <summary>On becoming active in hierarchy, behaviours here and in active children get Awake (once), OnEnable.</summary>
		public void SetActive(bool value)
		{
			bool was = this.activeInHierarchy;
			this.activeSelf = value;
			if (!was && this.activeInHierarchy && !Engine.Building)
				foreach (var g in Engine.Collect(this.transform, new()))
					foreach (var c in g.components.ToArray())
						if (c is MonoBehaviour b && Engine.Live(b))
							Engine.Wake(b);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			this.components.Add(c);
			if (c is MonoBehaviour b)
			{
				Engine.Behaviours.Add(b);
				if (!Engine.Building && this.activeInHierarchy)
					Engine.Wake(b);
			}
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (var c in this.components)
				if (c is T t)
					return t;
			return null;
		}

		/// <summary>First active object in the scene with that name, or null.</summary>
		public static GameObject Find(string name)
		{
			foreach (var g in Engine.AllObjects())
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}
	}

	/// <summary>A part of a GameObject; its name is the GameObject's.</summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => this.gameObject.transform;
		public override string name { get => this.gameObject.name; set => this.gameObject.name = value; }

		public T GetComponent<T>() where T : class => this.gameObject.GetComponent<T>();
	}

	/// <summary>A component that can be enabled.</summary>
	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>A script; Engine calls its lifecycle methods by name.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	/// <summary>Place of an object in the scene tree.</summary>
	public class Transform : Component
	{
		internal List<Transform> children = new();
		Transform parentTransform;

		public Vector3 localScale = Vector3.one, localPosition;

		/// <summary>Setting it moves the object under the new parent, or to the roots if null.</summary>
		public Transform parent
		{
			get => this.parentTransform;
			set
			{
				this.Detach();
				(value?.children ?? Engine.Roots).Add(this);
				this.parentTransform = value;
			}
		}

		public int childCount => this.children.Count;
		public Transform GetChild(int index) => this.children[index];

		internal void Detach() => (this.parentTransform?.children ?? Engine.Roots).Remove(this);
	}
}
