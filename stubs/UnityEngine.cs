// A plain stand-in for the Unity engine: the members the scripts call, and Engine.Step for a host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> scene = new(), doomed = new();
		internal static List<(MonoBehaviour who, string method, float due)> invokes = new();
		static HashSet<(Collider2D, Collider2D)> touching = new();

		static List<T> Live<T>() => scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToList();

		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var live = Live<MonoBehaviour>();
			// Awake and Start both wait for the next Step, and Start runs even while the behaviour
			// is disabled, unlike Unity, which calls Awake as the component is added and Start
			// only once it is enabled.
			var fresh = live.Where(b => !b.started).ToList();
			fresh.ForEach(b => b.Send("Awake"));
			foreach (var b in fresh)
			{
				b.started = true;
				b.Send("Start");
			}
			foreach (var b in live.Where(b => b.enabled))
				b.Send("Update");
			// circles that start to overlap
			var cols = Live<Collider2D>();
			// Every pair of colliders on active objects, disabled colliders too, is tested as two
			// circles after all Update calls, without the Rigidbody2D that Unity needs on one
			// side.
			foreach (var a in cols)
				foreach (var b in cols.Skip(cols.IndexOf(a) + 1))
				{
					Vector3 d = a.transform.position - b.transform.position;
					if (MathF.Sqrt(d.x * d.x + d.y * d.y) >= a.radius + b.radius)
						touching.Remove((a, b));
					else if (touching.Add((a, b)))
						foreach (var m in a.gameObject.components.Concat(b.gameObject.components).OfType<MonoBehaviour>().ToList())
							m.Send("OnTriggerEnter2D", m.gameObject == a.gameObject ? b : a);
				}
			foreach (var call in invokes.Where(c => c.due <= Time.time).ToList())
			{
				invokes.Remove(call);
				if (scene.Contains(call.who.gameObject))
					call.who.Send(call.method);
			}
			foreach (var o in doomed)
			{
				o.transform.parent = null;
				scene.Remove(o);
			}
			doomed.Clear();
			Input.keysDown.Clear();
			if (SceneManager.next != null)
			{
				scene.RemoveAll(o => !o.kept);
				SceneManager.loadedScene = SceneManager.next;
				SceneManager.next = null;
			}
		}
	}

	public class Object
	{
		public string name;

		public static void Destroy(GameObject obj) => Engine.doomed.Add(obj);
		public static void DontDestroyOnLoad(Component target) => target.gameObject.kept = true;

		// a new active object with copies of the original's components
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			// The clone is always active and gets none of the original's children, unlike Unity,
			// which keeps the original's active state and copies the whole hierarchy.
			var copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in original.components.Where(c => c is not Transform))
				copy.Attach((Component)c.MemberwiseClone());
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new();
		internal bool kept;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			if (c is Camera camera)
				Camera.main = camera;
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.scene.Find(o => o.activeSelf && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component, IEnumerable
	{
		Transform up;
		List<Transform> children = new();
		/// <summary>
		/// A world position that does not follow the parent, unlike Unity, where moving a parent
		/// moves its children.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get => up;
			set
			{
				up?.children.Remove(this);
				(up = value)?.children.Add(this);
			}
		}

		public int childCount => children.Count;
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);
		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

		// calls a message method by name, as the engine does
		internal void Send(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class Collider2D : Behaviour
	{
		public float radius = 0.5f;
	}

	public class AudioSource : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		public static Camera main;
		public float orthographicSize = 5;

		// the 1600 x 900 screen is 2 x orthographicSize high around the camera
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float h = 2 * orthographicSize;
			return new(c.x + (p.x / 1600 - 0.5f) * h * 16 / 9, c.y + (p.y / 900 - 0.5f) * h, c.z + p.z);
		}
	}

	public class Renderer : Component
	{
		public Material material = new();
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) => (this.width, this.height) = (width, height);

		public bool LoadImage(byte[] data)
		{
			var image = StbImageSharp.ImageResult.FromMemory(data);
			(width, height) = (image.Width, image.Height);
			return true;
		}
	}

	public class TextAsset : Object
	{
		public byte[] bytes;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) => (this.x, this.y) = (x, y);

		public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDelta)
		{
			float dx = target.x - current.x, dy = target.y - current.y, d = MathF.Sqrt(dx * dx + dy * dy);
			if (d <= maxDelta)
				return target;
			return new Vector2(current.x + dx / d * maxDelta, current.y + dy / d * maxDelta);
		}

		public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 forward = new(0, 0, 1);

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity = new() { w = 1 };

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float s = MathF.Sin(angle * MathF.PI / 360);
			return new() { x = axis.x * s, y = axis.y * s, z = axis.z * s, w = MathF.Cos(angle * MathF.PI / 360) };
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = 180 / MathF.PI;
		public static float Atan2(float y, float x) => MathF.Atan2(y, x);
	}

	public static class Random
	{
		public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime, time;
	}

	public enum KeyCode
	{
		Escape
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		public static List<Touch> touches = new();
		public static HashSet<KeyCode> keysDown = new();

		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
	}

	public static class Application
	{
		public static bool quitRequested;
		public static void Quit() => quitRequested = true;
	}

	// ints kept in PlayerPrefs.txt, a key and a value a line
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;
		static Dictionary<string, int> Values => values ??= File.Exists(file)
			? File.ReadLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new();

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static int GetInt(string key) => Values.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void Save() => File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value));
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string loadedScene;
		internal static string next;

		// loads at the frame's end
		public static void LoadScene(string sceneName) => next = sceneName;
	}
}

// A plain stand-in for the ad service: ready unless set offline, it counts ads shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static int shown;
		public static bool ready = true;

		public static bool IsReady() => ready;
		public static void Show() => shown++;
	}
}
