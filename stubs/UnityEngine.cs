// Stand-in for the Unity engine: only the members that src/ calls. Nothing is drawn, played or
// simulated; the host passes on input and triggers and runs the frames (Loop.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
	}

	public struct Quaternion {
		public static Quaternion identity => default;
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Bounds {
		public Vector3 size;
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random {
		// Settable, so that a test can seed it.
		public static System.Random rng = new System.Random();
		// The top is excluded.
		public static int Range(int min, int max) => rng.Next(min, max);
	}

	public enum KeyCode { Escape, Mouse0 }
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }
	public enum RuntimePlatform { WindowsPlayer, LinuxPlayer }

	public class Object {
		public string name;
		internal virtual bool alive => true;
		static bool Null(Object o) => o is null || !o.alive;
		// A destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || Null(a) && Null(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied here; Unity's Instantiate also accepts a component
			// or other asset.
			var g = ((GameObject)original).Clone();
			g.transform.position = position;
			return g;
		}
		// Takes effect at the end of the frame.
		public static void Destroy(Object o) {
			// A component argument fails this cast, where Unity would destroy just that component.
			var g = (GameObject)o;
			g.dying = true;
			Loop.destroying.Add(g);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true, dying, destroyed, prefab;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		internal override bool alive => !destroyed;

		public GameObject(string name, params Type[] components) : this(name, false) {
			foreach (var t in components) AddComponent(t);
		}
		internal GameObject(string name, bool prefab) {
			this.name = name;
			this.prefab = prefab;
			transform = (Transform)AddComponent(typeof(Transform));
			if (!prefab) Loop.objects.Add(this);
		}

		public Component AddComponent(Type t) {
			var c = (Component)Activator.CreateInstance(t);
			c.gameObject = this;
			components.Add(c);
			// Awake is never sent here; Unity calls it before OnEnable.
			if (!prefab && active) Loop.Send(c, "OnEnable");
			return c;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Loop.objects.FirstOrDefault(o => o.active && o.name == name);
		public static GameObject FindWithTag(string tag) => Loop.objects.FirstOrDefault(o => o.active && o.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

		public void SetActive(bool value) {
			if (active == value) return;
			active = value;
			SendMessage(value ? "OnEnable" : "OnDisable");
		}
		// Calls the method on every script here, private ones too.
		public void SendMessage(string method, object arg = null) {
			// A method no script has is skipped without a word; Unity's SendMessage logs an error
			// by default.
			foreach (var c in components.ToArray()) Loop.Send(c, method, arg);
		}

		// A copy with a fresh copy of each component.
		internal GameObject Clone() {
			var g = new GameObject(name + "(Clone)", false) { tag = tag };
			g.transform.localScale = transform.localScale;
			foreach (var c in components.Skip(1)) {
				var k = (Component)c.Copy();
				k.gameObject = g;
				if (k is MonoBehaviour m) m.started = false;
				g.components.Add(k);
				Loop.Send(k, "OnEnable");
			}
			return g;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		internal override bool alive => gameObject.alive;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		internal object Copy() => MemberwiseClone();
	}

	public class Transform : Component {
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// With no parents here, localPosition is the world position; in Unity it is relative to
		/// the parent.
		/// </summary>
		public Vector3 localPosition { get => position; set => position = value; }
		public void Translate(Vector3 v) => position += v;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		// A rate of 0 calls the method once.
		public void InvokeRepeating(string method, float time, float rate) => Loop.invokes.Add((this, method, Loop.time + time, rate));
		public bool IsInvoking(string method) => Loop.invokes.Exists(i => ReferenceEquals(i.mb, this) && i.method == method);
	}

	public class Renderer : Component {
		public bool enabled = true;
		// The placeholder art is 0.16 world units square.
		public Bounds bounds => new Bounds { size = new Vector3(0.16f * transform.localScale.x, 0.16f * transform.localScale.y, 0) };
	}
	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}
	public class Sprite : Object { }

	// The game's colliders are all triggers to begin with.
	public class Collider2D : Component {
		public bool isTrigger = true;
	}
	public class BoxCollider2D : Collider2D { }
	public class CircleCollider2D : Collider2D { }

	public class AudioClip : Object { }
	public class AudioSource : Component {
		/// <summary>
		/// Plays nothing; Unity plays the clip at that point.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 1280 by 720 and settable, where Unity reports the real screen.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public class Camera : Component {
		public float orthographicSize = 5, nearClipPlane = 0.3f;
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			var c = transform.position;
			float h = orthographicSize, w = h * Screen.width / Screen.height;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * w, c.y + (p.y / Screen.height * 2 - 1) * h, c.z + p.z);
		}
	}

	// Loads the prefabs listed in Resources/prefabs.txt: path, tag, components.
	public static class Resources {
		static Dictionary<string, Object> prefabs;

		public static Object Load(string path) {
			if (prefabs == null) {
				prefabs = new Dictionary<string, Object>();
				foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "prefabs.txt"))) {
					var f = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					if (f.Length < 2 || f[0][0] == '#') continue;
					string name = Path.GetFileName(f[0]);
					if (f.Contains("AudioClip")) {
						prefabs[f[0]] = new AudioClip { name = name };
						continue;
					}
					// The placeholder art: a blank sprite named after the prefab.
					var g = new GameObject(name, true) { tag = f[1] };
					((SpriteRenderer)g.AddComponent(typeof(SpriteRenderer))).sprite = new Sprite { name = name };
					foreach (var t in f.Skip(2)) g.AddComponent(Loop.Type(t));
					prefabs[f[0]] = g;
				}
			}
			return prefabs.GetValueOrDefault(path);
		}
		public static Object Load(string path, Type type) {
			var o = Load(path);
			return type.IsInstanceOfType(o) ? o : (o as GameObject)?.components.FirstOrDefault(type.IsInstanceOfType);
		}
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
	}

	public static class Application {
		public static string loadedLevelName = "";
		// Read by the host.
		public static bool quit;
		public static RuntimePlatform platform = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer;
		static NetworkReachability? reachability;
		public static NetworkReachability internetReachability {
			get => reachability ?? (NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
			set => reachability = value;
		}
		// Ends the frame with the scene change.
		public static void LoadLevel(string name) => Loop.pending = name;
		/// <summary>
		/// Only raises the flag; Unity closes the player.
		/// </summary>
		public static void Quit() => quit = true;
	}

	// Keeps its keys in PlayerPrefs.txt in the working folder, so a save survives a restart.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> Read() => File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		static void Set(string key, IFormattable value) {
			var keys = Read();
			keys[key] = value.ToString(null, CultureInfo.InvariantCulture);
			File.WriteAllLines(file, keys.Select(p => p.Key + "=" + p.Value));
		}
		static string Get(string key) => Read().GetValueOrDefault(key, "0");
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static int GetInt(string key) => int.Parse(Get(key), CultureInfo.InvariantCulture);
		public static float GetFloat(string key) => float.Parse(Get(key), CultureInfo.InvariantCulture);
	}

	// Reads what the host set for this frame.
	public static class Input {
		public static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		/// <summary>
		/// True only in the frame a key command names the button, where Unity's stays true while it
		/// is held.
		/// </summary>
		public static bool GetMouseButton(int button) => down.Contains(KeyCode.Mouse0 + button);
		public static float GetAxis(string axis) => axes.GetValueOrDefault(axis);
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime => Loop.step * timeScale;
		/// <summary>
		/// Counts frames, not wall-clock time as Unity does.
		/// </summary>
		public static float realtimeSinceStartup => Loop.frames * Loop.step;
	}
}
