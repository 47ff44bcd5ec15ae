// Stand-in for the Unity engine: the frame, level loads, input, time and saved values. The host, which
// plays the editor's part, registers the scenes, sets each frame's input, names the contacts and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		// The scene builders by level index, in build order.
		public static readonly List<Action> scenes = new List<Action>();
		public static bool running = true;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(Object obj, float due)> doomed = new List<(Object, float)>();
		internal static float now;
		internal static int level = -1, next = -1;

		// Keeps an object outside the scene, as a prefab; its copies are part of the scene.
		public static GameObject Prefab(GameObject obj)
		{
			scene.Remove(obj);
			return obj;
		}

		// No collision detection: the host names two objects that touch.
		public static void Collide(GameObject a, GameObject b)
		{
			Contact(a, "OnCollisionEnter2D", new Collision2D { collider = b.GetComponent<Collider2D>() });
			Contact(b, "OnCollisionEnter2D", new Collision2D { collider = a.GetComponent<Collider2D>() });
		}

		public static void Trigger(GameObject trigger, GameObject other)
		{
			Collider2D zone = trigger.components.OfType<Collider2D>().FirstOrDefault(c => c.isTrigger);
			if (zone == null)
				return;
			Contact(trigger, "OnTriggerEnter2D", other.GetComponent<Collider2D>());
			Contact(other, "OnTriggerEnter2D", zone);
		}

		static void Contact(GameObject obj, string message, object value)
		{
			if (obj.activeSelf)
				obj.Broadcast(message, value);
		}

		public static void Frame()
		{
			List<MonoBehaviour> behaviours = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && b.gameObject.activeSelf)
				{
					b.started = true;
					b.Send("Start");
				}
			foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
			{
				body.velocity.y -= 9.81f * body.gravityScale * Time.deltaTime;
				body.transform.position += body.velocity * Time.deltaTime;
			}
			foreach (AudioSource clip in Object.FindObjectsOfType<AudioSource>())
				if (clip.isPlaying)
					clip.time += Time.deltaTime;
			foreach (string message in new[] { "Update", "OnGUI" })
				foreach (MonoBehaviour b in behaviours)
					if (b.started && b.gameObject.activeSelf)
						b.Send(message);
			now += Time.deltaTime;
			foreach (var d in doomed.Where(d => d.due <= now).ToList())
			{
				doomed.Remove(d);
				d.obj.Remove();
			}
			Input.Clear();
			if (next < 0)
				return;
			foreach (GameObject o in scene.ToList())
				o.Remove();
			doomed.Clear();
			level = next;
			next = -1;
			scenes[level]();
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel => Engine.level;
		public static void LoadLevel(int index) => Engine.next = index;
		public static void Quit() => Engine.running = false;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum KeyCode { Space, Escape }

	public enum TouchPhase { Began }

	public struct Touch { public TouchPhase phase; }

	// The host sets each frame's input; what happens in one frame is cleared after it.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static bool mouseDown, mouseUp, fire;
		public static readonly List<KeyCode> keys = new List<KeyCode>();

		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static bool GetButtonDown(string button) => button == "Fire1" && fire;

		internal static void Clear()
		{
			mouseDown = mouseUp = fire = false;
			keys.Clear();
			touches = new Touch[0];
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => saved.TryGetValue(key, out int value) ? value : defaultValue;
		public static void SetInt(string key, int value) => saved[key] = value;
	}
}
