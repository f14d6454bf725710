// Stand-in for the game engine's objects (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): only the members that src/ calls. Engine.cs runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		/// <summary>Removes the object at the end of the frame that is t seconds away.</summary>
		public static void Destroy(Object obj, float t)
		{
			Engine.DestroyLater(obj, t);
		}

		/// <summary>Copies a GameObject and its components, with their field values, at the given place.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject) original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, isActive = source.isActive };
			copy.components.Clear();
			foreach (var component in source.components)
				copy.Attach(component.Copy());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool isActive = true;
		internal bool destroyed;

		/// <summary>A new object stands in the loaded scene, with a Transform, and wakes at the next frame.</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform) components[0];
		public Collider collider => GetComponent<Collider>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public bool active
		{
			get => isActive;
			set
			{
				if (value == isActive)
					return;
				isActive = value;
				foreach (var behaviour in components.ToArray())
					if (!value)
						Engine.StopCoroutines(behaviour);
					else if (behaviour is Behaviour awake && awake.awake && awake.enabled)
						Engine.Send(awake, "OnEnable");
			}
		}

		public T AddComponent<T>() where T : Component => (T) AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			return Attach((Component) Activator.CreateInstance(type));
		}

		public T GetComponent<T>() where T : Component => (T) GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		internal bool awake, started, destroyed;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Collider collider => gameObject.collider;
		public Rigidbody rigidbody => gameObject.rigidbody;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		internal Component Copy()
		{
			var copy = (Component) MemberwiseClone();
			copy.awake = copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		/// <summary>Enabling an awake behaviour of an active object sends it OnEnable.</summary>
		public bool enabled
		{
			get => isEnabled;
			set
			{
				bool was = isEnabled;
				isEnabled = value;
				if (value && !was && awake && gameObject.active)
					Engine.Send(this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.InvokeRepeating(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.InvokeRepeating(this, methodName, time, repeatRate);
		}
	}
}
