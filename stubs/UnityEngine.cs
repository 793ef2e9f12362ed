// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): the object
// model, the transform hierarchy, the frame loop with coroutines, input, time, PlayerPrefs and Resources.
// Nothing is rendered, heard or simulated: Host is the part the host program drives (scenes, frames,
// keys, axes and the contacts its physics would report).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public static class Host {
		class Routine { public MonoBehaviour owner; public IEnumerator body; public float resume; public int frame; }

		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static float clock;
		static int frame, pending = -1;

		public static IReadOnlyList<GameObject> Objects => objects;
		public static string Scene { get; private set; }
		public static bool HasQuit;
		public static IEnumerable<KeyValuePair<string, object>> Prefs => PlayerPrefs.values;
		public static string PrefsFile { set => PlayerPrefs.Open(value); }

		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		/// <summary>Takes effect at the start of the next frame.</summary>
		public static void LoadScene(int index) => pending = index;

		internal static void LoadScene(string name) {
			int i = scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
			if (i < 0) Debug.LogError("Scene '" + name + "' couldn't be loaded");
			else pending = i;
		}

		public static void SetKey(KeyCode key, bool held) {
			if (held) Input.set.Add(key); else Input.set.Remove(key);
		}

		public static void SetAxis(string name, float value) => Input.axes[name] = value;

		public static void Frame(float seconds = 1 / 60f) {
			frame++;
			if (pending >= 0) {
				foreach (var b in behaviours) Call(b, "OnDestroy");
				objects = new List<GameObject>();
				behaviours = new List<MonoBehaviour>();
				routines.Clear();
				Time.timeSinceLevelLoad = 0;
				Scene = scenes[pending].name;
				var build = scenes[pending].build;
				pending = -1;
				build();
			}
			Input.Next();
			Time.deltaTime = seconds * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			clock += Time.deltaTime;
			var live = behaviours.ToList();
			// Start is the first call a script gets. Awake is never called, unlike Unity.
			foreach (var b in live)
				if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
			// FixedUpdate runs exactly once a frame while timeScale is above zero, with the same
			// deltaTime as Update. Unity instead runs it zero or more times a frame on a fixed
			// step and gives fixedDeltaTime there.
			if (Time.timeScale > 0)
				foreach (var b in live) if (b.started && Live(b)) Call(b, "FixedUpdate");
			foreach (var b in live) if (b.started && Live(b)) Call(b, "Update");
			foreach (var r in routines.ToList()) {
				if (!r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frame && clock >= r.resume) Step(r);
			}
		}

		/// <summary>Two objects meet as triggers; false when either is inactive.</summary>
		public static bool Touch(GameObject a, GameObject b) =>
			Contact(a, b, "OnTriggerEnter", o => o.GetComponent<Collider>() ?? o.AddComponent<Collider>());

		/// <summary>Two objects collide; false when either is inactive.</summary>
		public static bool Hit(GameObject a, GameObject b) =>
			Contact(a, b, "OnCollisionEnter", o => new Collision { gameObject = o });

		/// <summary>
		/// Unity reports contacts only between objects that already have colliders. Here a trigger
		/// adds a Collider to each object that lacks one, and a collision needs neither a collider
		/// nor a Rigidbody. The Collision passed carries only gameObject.
		/// </summary>
		static bool Contact(GameObject a, GameObject b, string message, Func<GameObject, object> other) {
			if (!a.activeInHierarchy || !b.activeInHierarchy) return false;
			foreach (var (self, them) in new[] { (a, b), (b, a) }) {
				var arg = other(them);
				foreach (var s in self.GetComponents<MonoBehaviour>())
					if (Call(s, message, arg) is IEnumerator body) s.StartCoroutine(body);
			}
			return true;
		}

		static bool Live(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

		static object Call(MonoBehaviour b, string method, params object[] args) {
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				return m?.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body) {
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r) {
			bool more;
			try {
				more = r.body.MoveNext();
			} catch (Exception e) {
				Debug.LogError(e);
				more = false;
			}
			if (!more) { routines.Remove(r); return; }
			r.frame = frame;
			r.resume = clock + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
		}
	}

	public class Object {
		public string name;

		public static Object FindObjectOfType(Type type) =>
			Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only the flag changes: OnEnable and OnDisable are never sent, as they are in Unity.
		/// </summary>
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this, name = name };
			components.Add(c);
			if (c is MonoBehaviour b) Host.behaviours.Add(b);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Host.Run(this, routine);

		public void StartCoroutine(string methodName) =>
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));

		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>Position and rotation are kept relative to the parent; children move with it.</summary>
	public class Transform : Component {
		const float Rad = MathF.PI / 180;
		N.Vector3 local;
		N.Quaternion localRotation = N.Quaternion.Identity;

		public Transform parent { get; private set; }

		N.Vector3 World => parent == null ? local : parent.World + N.Vector3.Transform(local, parent.WorldRotation);
		N.Quaternion WorldRotation => parent == null ? localRotation : parent.WorldRotation * localRotation;

		public Vector3 position {
			get => World;
			set => local = parent == null ? value : N.Vector3.Transform((N.Vector3)value - parent.World, N.Quaternion.Inverse(parent.WorldRotation));
		}

		public Quaternion rotation {
			get => WorldRotation;
			set => localRotation = parent == null ? value : N.Quaternion.Inverse(parent.WorldRotation) * value;
		}

		/// <summary>Keeps the world position and rotation.</summary>
		public void SetParent(Transform newParent) {
			var (p, r) = (World, WorldRotation);
			parent = newParent;
			position = p;
			rotation = r;
		}

		public void Translate(float x, float y, float z) => position = World + N.Vector3.Transform(new N.Vector3(x, y, z), WorldRotation);

		public void Rotate(float x, float y, float z) => localRotation *= N.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad);

		/// <summary>Turns the forward axis (+z) toward the target, keeping +y up.</summary>
		public void LookAt(Transform target) {
			var f = N.Vector3.Normalize((N.Vector3)target.position - World);
			var r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
			var u = N.Vector3.Cross(f, r);
			if (float.IsNaN(r.X)) return;
			rotation = N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1));
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		/// <summary>Approximate, as the engine's: closer than 1e-5.</summary>
		public static bool operator ==(Vector3 a, Vector3 b) => N.Vector3.DistanceSquared(a, b) < 1e-10f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object o) => o is Vector3 v && this == v;
		public override int GetHashCode() => 0;
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";

		/// <summary>Lands exactly on target once it is within maxDistanceDelta.</summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			var d = (N.Vector3)target - current;
			float length = d.Length();
			return length <= maxDistanceDelta || length == 0 ? target : (N.Vector3)current + d / length * maxDistanceDelta;
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static implicit operator N.Quaternion(Quaternion q) => new N.Quaternion(q.x, q.y, q.z, q.w);
		public static implicit operator Quaternion(N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Mathf {
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Debug {
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogError(object message) => Console.Error.WriteLine("error: " + message);
	}

	public enum KeyCode { Escape }

	public static class Input {
		internal static readonly HashSet<KeyCode> set = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

		internal static void Next() {
			before = held;
			held = new HashSet<KeyCode>(set);
		}

		public static bool GetKey(KeyCode key) => held.Contains(key);
		/// <summary>Only on the frame of the release, when GetKey is already false.</summary>
		public static bool GetKeyUp(KeyCode key) => before.Contains(key) && !held.Contains(key);
		/// <summary>
		/// An axis reads back the set value at once, without Unity's smoothing. An undefined name
		/// gives 0, where Unity throws an ArgumentException.
		/// </summary>
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
	}

	public static class Application {
		/// <summary>Opens nothing: the address goes to standard output.</summary>
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
		public static void LoadLevel(int index) => Host.LoadScene(index);
		public static void LoadLevel(string name) => Host.LoadScene(name);
		public static void Quit() => Host.HasQuit = true;
	}

	/// <summary>Kept in memory and written through to the file the host names, if any.</summary>
	public static class PlayerPrefs {
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		static string file;

		internal static void Open(string path) {
			file = path;
			values.Clear();
			if (File.Exists(path))
				foreach (var parts in File.ReadAllLines(path).Select(l => l.Split('\t')))
					values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
		}

		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
		public static void DeleteAll() {
			values.Clear();
			Save();
		}

		static void Set(string key, object value) {
			values[key] = value;
			// Every change rewrites the whole file at once, where Unity writes PlayerPrefs to disk
			// only on Save or on quitting.
			Save();
		}

		static void Save() {
			if (file != null)
				File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
		}
	}

	public static class Resources {
		/// <summary>An object named by the path when Resources/ beside the program holds a file of that name.</summary>
		public static T Load<T>(string path) where T : Object, new() {
			var dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			// Each call gives a new object named by the whole path, where Unity returns the loaded
			// asset itself, named for its file.
			return Directory.Exists(dir) && Directory.EnumerateFiles(dir, Path.GetFileName(path) + ".*").Any() ? new T { name = path } : null;
		}
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// No sound plays, and isPlaying stays true until Stop, where Unity clears it once a clip
		/// that does not loop ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class Animator : Behaviour {
		public void Play(string stateName) { }
		public void SetBool(string name, bool value) { }
	}

	public enum RigidbodyConstraints { None }

	public class Rigidbody : Component {
		/// <summary>
		/// Velocity is only stored: there is no gravity or motion, so the object moves only through
		/// its Transform.
		/// </summary>
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
	}

	public class Collider : Component { }

	public class Collision {
		public GameObject gameObject;
	}

	public class Canvas : Behaviour { }
}

namespace UnityEngine.UI {
	public class Button : Behaviour { }
	public class Text : Behaviour {
		public string text = "";
	}
	public class Image : Behaviour {
		public Sprite sprite;
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene(int sceneBuildIndex) => Host.LoadScene(sceneBuildIndex);
		public static void LoadScene(string sceneName) => Host.LoadScene(sceneName);
	}
}
