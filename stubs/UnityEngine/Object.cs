// Stand-in for Unity's engine: objects, components and the messages Unity sends them by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static T FindObjectOfType<T>() where T : Object
		{
			return GameObject.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Only null tests false here; in Unity a destroyed object also tests false.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o is not null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string name;
		public string tag;
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			if (transform.parent == null || transform.parent.gameObject.activeInHierarchy)
				Changed(value);
		}

		internal void Changed(bool active)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
				behaviour.Enable(active);
			foreach (var child in transform.children.ToArray())
				if (child.gameObject.activeSelf)
					child.gameObject.Changed(active);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (activeInHierarchy)
				(component as MonoBehaviour)?.Enable(true);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			// Matches the whole name only; Unity also accepts a path of names separated by
			// slashes.
			return scene.Find(o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag never defined just gives null here, unlike Unity, which throws for a tag
			// missing from its tag list.
			return scene.Find(o => o.activeInHierarchy && o.tag == tag);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform FindChild(string name)
		{
			return children.Find(c => c.gameObject.name == name);
		}

		public void Rotate(float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}
	}

	public class MonoBehaviour : Component
	{
		bool awake, started;
		readonly List<(string name, IEnumerator routine, float resumeAt)> coroutines = new List<(string, IEnumerator, float)>();

		object Send(string methodName)
		{
			return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
		}

		internal void Enable(bool on)
		{
			if (on && !awake)
			{
				awake = true;
				Send("Awake");
			}
			Send(on ? "OnEnable" : "OnDisable");
		}

		public void StartCoroutine(string methodName)
		{
			Step(methodName, (IEnumerator)Send(methodName));
		}

		public void StopCoroutine(string methodName)
		{
			coroutines.RemoveAll(c => c.name == methodName);
		}

		void Step(string name, IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add((name, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void Frame(bool update)
		{
			var active = GameObject.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var behaviour in active.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Send("Start");
			}
			if (!update)
				return;
			foreach (var behaviour in active)
				behaviour.Send("Update");
			foreach (var behaviour in active)
				foreach (var c in behaviour.coroutines.ToArray())
					if (Time.time >= c.resumeAt && behaviour.coroutines.Remove(c))
						behaviour.Step(c.name, c.routine);
		}
	}
}
