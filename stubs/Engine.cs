// Stand-in for the Unity engine's runtime (UnityEngine): the scene list, the frame loop, coroutines, collisions, raycasts, input that the host sets, PlayerPrefs, Debug and Application. Not the engine: only the members the game's scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>What the engine does between the scripts: the host gives it the scenes and runs the frames.</summary>
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wake;
		}

		/// <summary>The build list: Application.LoadLevel(n) builds scene n by calling its builder.</summary>
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<float, Object>> doomed = new List<KeyValuePair<float, Object>>();
		static HashSet<Tuple<BoxCollider, BoxCollider>> touching = new HashSet<Tuple<BoxCollider, BoxCollider>>();
		internal static int pendingLevel = -1;
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		/// <summary>Script execution order: behaviours of these types run first, in this order.</summary>
		public static readonly List<Type> executionOrder = new List<Type>();

		/// <summary>The scene's objects that are active in the hierarchy.</summary>
		public static List<GameObject> Active() { return objects.Where(g => g.activeInHierarchy).ToList(); }

		/// <summary>Takes an object and its children out of the scene: a prefab, seen only through its copies.</summary>
		public static void Prefab(GameObject prefab)
		{
			objects.Remove(prefab);
			foreach (Transform child in prefab.transform.children) Prefab(child.gameObject);
		}

		/// <summary>Ends every object, coroutine and pending destruction, then builds scene n.</summary>
		public static void LoadScene(int index)
		{
			foreach (GameObject g in objects.ToList()) End(g);
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			touching.Clear();
			pendingLevel = -1;
			Application.loadedLevelName = scenes[index].Key;
			scenes[index].Value();
		}

		/// <summary>One frame: Start, Update, FixedUpdate, due coroutines, collision events, then destruction and a pending level load.</summary>
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour b in live)
			{
				if (!b.started && Runs(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in live) if (b.started && Runs(b)) Call(b, "Update");
			foreach (MonoBehaviour b in live) if (b.started && Runs(b)) Call(b, "FixedUpdate");
			foreach (Routine r in routines.ToList()) if (Due(r.wake)) Step(r);
			Collide();
			foreach (KeyValuePair<float, Object> d in doomed.ToList())
			{
				if (!Due(d.Key)) continue;
				doomed.Remove(d);
				DestroyNow(d.Value);
			}
			if (pendingLevel >= 0) LoadScene(pendingLevel);
		}

		/// <summary>Whether a time has come, allowing for the rounding of the summed frame times.</summary>
		static bool Due(float time) { return Time.time + 0.0001f >= time; }
		static bool Runs(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }
		static List<MonoBehaviour> Behaviours()
		{
			return Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).OrderBy(b => executionOrder.Contains(b.GetType()) ? executionOrder.IndexOf(b.GetType()) : executionOrder.Count).ToList();
		}

		/// <summary>Calls a script's method by name, as the engine's messages do; an exception is logged and the loop goes on.</summary>
		internal static object Call(object target, string method, params object[] args)
		{
			Tuple<Type, string> key = Tuple.Create(target.GetType(), method);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) methods[key] = m = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return null;
			try
			{
				return m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			if (body == null) return null;
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			if (!r.owner || !r.owner.gameObject.activeInHierarchy)
			{
				routines.Remove(r);
				return;
			}
			try
			{
				if (!r.body.MoveNext()) routines.Remove(r);
				else r.wake = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : Time.deltaTime);
			}
			catch (Exception e)
			{
				routines.Remove(r);
				Debug.LogError(e);
			}
		}

		/// <summary>Half the x-y box of a collider: its size times its scale.</summary>
		static Vector2 HalfBox(Behaviour c, Vector2 size)
		{
			Vector3 s = c.transform.worldScale;
			return new Vector2(Math.Abs(size.x * s.x) / 2f, Math.Abs(size.y * s.y) / 2f);
		}

		/// <summary>Whether two boxes around their colliders' positions overlap in x and y; a point is a box of no size.</summary>
		static bool Overlap(Vector3 pa, Vector2 ha, Vector3 pb, Vector2 hb)
		{
			return Math.Abs(pa.x - pb.x) <= ha.x + hb.x && Math.Abs(pa.y - pb.y) <= ha.y + hb.y;
		}

		internal static IEnumerable<T> Colliders<T>(Func<T, Vector2> size, Vector3 point) where T : Behaviour
		{
			return Active().SelectMany(g => g.components.OfType<T>()).Where(c => c.enabled && Overlap(c.transform.position, HalfBox(c, size(c)), point, Vector2.zero)).OrderBy(c => c.transform.position.z);
		}

		/// <summary>Collision and trigger events for box colliders that start to overlap, where one of the two has a Rigidbody.</summary>
		static void Collide()
		{
			List<BoxCollider> boxes = Active().SelectMany(g => g.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
			HashSet<Tuple<BoxCollider, BoxCollider>> now = new HashSet<Tuple<BoxCollider, BoxCollider>>();
			for (int i = 0; i < boxes.Count; i++)
			{
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					if (!a || !b || !a.GetComponent<Rigidbody>() && !b.GetComponent<Rigidbody>()) continue;
					if (!Overlap(a.transform.position, HalfBox(a, a.size), b.transform.position, HalfBox(b, b.size))) continue;
					Tuple<BoxCollider, BoxCollider> pair = Tuple.Create(a, b);
					now.Add(pair);
					if (touching.Contains(pair)) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					Send(a, b, trigger);
					Send(b, a, trigger);
				}
			}
			touching = now;
		}

		static void Send(BoxCollider self, BoxCollider other, bool trigger)
		{
			if (!self || !other) return;
			foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
			{
				if (trigger) Call(b, "OnTriggerEnter", other);
				else Call(b, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			doomed.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
		}

		static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is Component c && !(obj is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			End(obj is GameObject g ? g : ((Component)obj).gameObject);
		}

		static void End(GameObject g)
		{
			g.destroyed = true;
			objects.Remove(g);
			foreach (Component c in g.components) c.destroyed = true;
			foreach (Transform child in g.transform.children.ToList()) End(child.gameObject);
			if (g.transform.parent != null) g.transform.SetParent(null);
		}

		/// <summary>Copies an object with its components (field values copied) and its children.</summary>
		internal static GameObject Copy(GameObject original, string name, Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = original.tag, active = original.active };
			Transform from = original.transform, to = copy.transform;
			to.SetParent(parent);
			to.localPosition = from.localPosition;
			to.localRotation = from.localRotation;
			to.localScale = from.localScale;
			foreach (Component c in original.components) if (!(c is Transform)) copy.Attach(c.Copy());
			foreach (Transform child in from.children) Copy(child.gameObject, child.name, to);
			return copy;
		}
	}

	public static class Time
	{
		public const float deltaTime = 1f / 60f;
		public static float time;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Input is state that the host sets before a frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseButtonDown;
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseButtonDown; }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
	}

	/// <summary>An orthographic camera at the origin: a screen point is the world point.</summary>
	public class Camera
	{
		public static readonly Camera main = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
		public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position, direction = Vector3.forward }; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		/// <summary>The nearest box collider (lowest z) whose box holds the ray's point.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { collider = Engine.Colliders<BoxCollider>(c => c.size, ray.origin).FirstOrDefault() };
			return hit.collider != null;
		}
	}

	public static class Physics2D
	{
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D { collider = Engine.Colliders<BoxCollider2D>(c => c.size, new Vector3(origin.x, origin.y)).FirstOrDefault() };
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
	}

	public static class Resources
	{
		/// <summary>Loads a text file from the Resources folder beside the program.</summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
		}
		public static void UnloadUnusedAssets() { }
	}

	/// <summary>Saved ints, kept in a file in the working directory.</summary>
	public static class PlayerPrefs
	{
		public static string path = "playerprefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (values == null) values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			return values;
		}
		public static int GetInt(string key, int defaultValue = 0) { return Values().TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			Save();
		}
		public static void DeleteAll()
		{
			Values().Clear();
			Save();
		}
		public static void Save() { File.WriteAllLines(path, Values().Select(p => p.Key + "=" + p.Value)); }
		/// <summary>Forgets what was read, so the file is read again.</summary>
		public static void Reload() { values = null; }
	}

	/// <summary>Writes to standard error.</summary>
	public static class Debug
	{
		public static bool quiet;
		public static void Log(object message) { if (!quiet) Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("error: " + message); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}
}
