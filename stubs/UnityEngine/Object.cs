// Stand-in for the Unity engine (UnityEngine): objects, components and the transform hierarchy,
// only the members that the game's scripts call and the few the host needs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal Object Copy() => (Object)MemberwiseClone();

		/// <summary>Clones the object with its children and components, named original.name + "(Clone)".</summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Clone(original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			Engine.Wake(copy);
			return copy;
		}

		/// <summary>Destroys a GameObject at the end of the frame; a component goes at once.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject g)
				Engine.Doom(g);
			else if (obj is Component c)
				c.gameObject.components.Remove(c);
		}

		public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, kept, dead;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.live.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Engine.Wake(this);
			return component;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		/// <summary>The component on this object or an active child, depth first.</summary>
		public T GetComponentInChildren<T>() where T : class
		{
			if (!activeInHierarchy)
				return null;
			return GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}

		/// <summary>An active object of the loaded scene or a kept one; null when there is none.</summary>
		public static GameObject Find(string name) => Engine.Active().FirstOrDefault(g => g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Calls the method after the given seconds of scaled time.</summary>
		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.clock + time));
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get => _parent == null ? localPosition : _parent.position + localPosition;
			set => localPosition = _parent == null ? value : value - _parent.position;
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get => _parent;
			set
			{
				Vector3 world = position;
				_parent?.children.Remove(this);
				_parent = value;
				value?.children.Add(this);
				position = world;
			}
		}
	}
}
