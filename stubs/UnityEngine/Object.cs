// Stand-in for the Unity engine: objects, components and behaviours, written from how the scripts
// in src/ use them. Not the engine's code; just enough for the scripts to run in a host program.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// Copies a GameObject and its components, names the copy "<name>(Clone)", places it and puts
		// it into the level; it starts in the next frame.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var prefab = (GameObject)original;
			var copy = new GameObject(prefab.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in prefab.components)
				if (!(component is Transform))
					copy.Attach(component.Copy());
			Scene.Add(copy);
			return copy;
		}

		// Takes a GameObject out of the level at the end of the frame; null does nothing.
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
				gameObject.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform => GetComponent<Transform>();

		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		public Component AddComponent(System.Type componentType) =>
			Attach((Component)System.Activator.CreateInstance(componentType));

		// Only the objects in the level are found, as in the engine.
		public static GameObject Find(string name) => Scene.Objects.FirstOrDefault(o => o.name == name);

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		// A copy for Instantiate: the fields are copied as they are.
		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}
}
