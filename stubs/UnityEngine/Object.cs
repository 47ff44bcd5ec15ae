// Stand-in for the Unity engine: objects, their components, copies, destroys and messages by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Copies every field, private and unserialized ones included, where Unity copies only
		/// serialized fields; a component passed as original fails the cast to GameObject, while
		/// Unity clones its object and returns the component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			Component[] own = source.components.ToArray();
			foreach (Component c in own.Skip(1))
				copy.Add((Component)Activator.CreateInstance(c.GetType()));
			// A field that points at the original or one of its parts points at the copy's own.
			var map = new Dictionary<Object, Object> { [source] = copy };
			for (int i = 0; i < own.Length; i++)
				map[own[i]] = copy.components[i];
			for (int i = 0; i < own.Length; i++)
				for (Type t = own[i].GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(own[i]);
						f.SetValue(copy.components[i], value is Object o && map.TryGetValue(o, out Object mine) ? mine : value);
					}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj, float t = 0) => Engine.doomed.Add((obj, Engine.now + t));

		public static T[] FindObjectsOfType<T>() where T : Component =>
			Engine.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();

		internal virtual void Remove() { }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			Add(new Transform());
			Engine.scene.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		/// <summary>
		/// Only sets the flag; Unity also sends OnEnable or OnDisable to the object's behaviours.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		/// <summary>
		/// No Awake is sent here, while Unity calls Awake when the component is added to an active
		/// object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.activeSelf && o.name == name);

		public void SendMessage(string method, object value = null)
		{
			if (!Broadcast(method, value))
				Console.Error.WriteLine($"{name}: no behaviour receives SendMessage {method}");
		}

		// Sends the message to every behaviour of the object; false where none has that method.
		internal bool Broadcast(string method, object value = null)
		{
			bool found = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
				found |= b.Send(method, value);
			return found;
		}

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		internal override void Remove()
		{
			if (Engine.scene.Remove(this))
				Broadcast("OnDestroy");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public GUIText guiText => GetComponent<GUIText>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public bool CompareTag(string tag) => gameObject.tag == tag;
		public void SendMessage(string method, object value = null) => gameObject.SendMessage(method, value);

		internal override void Remove()
		{
			if (gameObject.components.Remove(this) && this is MonoBehaviour b)
				b.Send("OnDestroy");
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Console.Error.WriteLine(message);

		// Calls the method of that name, private ones included, with the value where it takes one.
		internal bool Send(string method, object value = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return m != null;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 forward => rotation * new Vector3(0, 0, 1);
	}
}
