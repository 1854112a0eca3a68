// Stand-in for the Unity engine's player loop, and for the static services the scripts call:
// Time, Input, Screen, Application, Handheld, PlayerPrefs, Debug, Resources, Physics and GUI.
// Engine is what a host uses to load a scene's objects, give input and run frames; it does the
// engine's part and draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static bool loaded;
		internal static float realTime;
		internal static readonly object NoValue = new object();
		static List<Object> doomed = new List<Object>();
		static HashSet<(Object, Object)> contacts = new HashSet<(Object, Object)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static List<string> log = new List<string>();
		public static event Action<string> Logged;
		// What OnGUI drew in the last frame, one line an item.
		public static List<string> gui = new List<string>();
		public static List<Touch> touches = new List<Touch>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Dictionary<string, object> prefs = new Dictionary<string, object>();
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static void Reset()
		{
			objects.Clear(); doomed.Clear(); contacts.Clear(); log.Clear(); gui.Clear();
			touches.Clear(); keys.Clear(); prefs.Clear(); assets.Clear(); Resources.blanks.Clear();
			loaded = false; realTime = 0; Logged = null;
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
			Input.acceleration = new Vector3(0, 0, -1);
			Input.gyro = new Gyroscope();
			GUI.matrix = Matrix4x4.identity;
			Random.generator = new System.Random(1);
		}

		public static void Log(string line)
		{
			log.Add(line);
			Logged?.Invoke(line);
		}

		public static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed && !doomed.Contains(g)).ToList();

		// A prefab or a placeholder asset that Resources.Load hands out for a path. A prefab
		// leaves the scene: only its copies take part.
		public static void AddAsset(string path, Object asset)
		{
			if (asset is GameObject prefab) RemoveTree(prefab);
			assets[path] = asset;
		}
		static void RemoveTree(GameObject g)
		{
			objects.Remove(g);
			foreach (var c in g.transform.children) RemoveTree(c.gameObject);
		}

		// Sets the tilt as the accelerometer reads it; the gyroscope reads the same gravity.
		public static void Tilt(Vector3 acceleration)
		{
			Input.acceleration = acceleration;
			Input.gyro.gravity = acceleration;
			var axis = Vector3.Cross(Vector3.back, acceleration);
			Input.gyro.attitude = axis.magnitude < 1e-5f ? Quaternion.identity : Quaternion.AngleAxis(Vector3.Angle(Vector3.back, acceleration), axis);
		}

		// As a scene loads: Awake on every script, then UnityScript's Main.
		public static void Load()
		{
			loaded = true;
			Awaken(Active<MonoBehaviour>().ToList());
		}

		internal static void Awaken(IList<MonoBehaviour> scripts)
		{
			foreach (var b in scripts) Call(b, "Awake");
			foreach (var b in scripts) Call(b, "Main");
		}

		public static void Frame()
		{
			Time.frameCount++;
			// Each frame runs exactly one FixedUpdate and one Update, with deltaTime set to
			// timeScale/60. Unity runs FixedUpdate zero or more times a frame on its own fixed
			// step and measures deltaTime from real time.
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			realTime += 1 / 60f;
			StartNew();
			foreach (var b in Scripts()) Call(b, "FixedUpdate");
			Contacts();
			StartNew();
			foreach (var b in Scripts()) Call(b, "Update");
			foreach (var b in Scripts()) Call(b, "LateUpdate");
			gui.Clear();
			foreach (var b in Scripts()) Call(b, "OnGUI");
			foreach (var o in doomed.ToList()) Remove(o);
			doomed.Clear();
		}

		// Start runs before a script's first FixedUpdate or Update, also for scripts made during a
		// Start, a FixedUpdate or a contact, as in Unity.
		static void StartNew()
		{
			for (var fresh = Scripts().Where(b => !b.started).ToList(); fresh.Count > 0; fresh = Scripts().Where(b => !b.started).ToList())
				foreach (var b in fresh) { b.started = true; Call(b, "Start"); }
		}

		// The components of a kind on the objects that are live and active.
		internal static IEnumerable<T> Active<T>() => Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());

		static List<MonoBehaviour> Scripts() => Active<MonoBehaviour>().Where(b => b.enabled && !b.destroyed && !doomed.Contains(b)).ToList();

		// Overlapping colliders get their enter message once for each new contact.
		static void Contacts()
		{
			// Only enter messages are sent, never Stay or Exit, and no Rigidbody is needed. A 3D
			// pair counts only when one collider is a trigger, so OnCollisionEnter is never sent
			// in 3D, unlike Unity.
			var now = new HashSet<(Object, Object)>();
			var all2D = Active<Collider2D>().Where(c => c.enabled).ToList();
			for (int i = 0; i < all2D.Count; i++)
				for (int j = i + 1; j < all2D.Count; j++)
				{
					Collider2D a = all2D[i], b = all2D[j];
					if (a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
					now.Add((a, b));
					if (contacts.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
					{
						Send(a.gameObject, "OnTriggerEnter2D", b, SendMessageOptions.DontRequireReceiver);
						Send(b.gameObject, "OnTriggerEnter2D", a, SendMessageOptions.DontRequireReceiver);
					}
					else
					{
						Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject, collider = b }, SendMessageOptions.DontRequireReceiver);
						Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject, collider = a }, SendMessageOptions.DontRequireReceiver);
					}
				}
			var all3D = Active<Collider>().Where(c => c.enabled).ToList();
			for (int i = 0; i < all3D.Count; i++)
				for (int j = i + 1; j < all3D.Count; j++)
				{
					Collider a = all3D[i], b = all3D[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
					now.Add((a, b));
					if (contacts.Contains((a, b))) continue;
					Send(a.gameObject, "OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
					Send(b.gameObject, "OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
				}
			contacts = now;
		}

		internal static void Destroy(Object o)
		{
			if ((object)o != null && !doomed.Contains(o)) doomed.Add(o);
		}

		static void Remove(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				foreach (var c in g.transform.children.ToList()) Remove(c.gameObject);
				// Scripts get only OnDisable; Unity also calls OnDestroy on each destroyed script.
				foreach (var b in g.components.OfType<MonoBehaviour>()) Call(b, "OnDisable");
				foreach (var c in g.components) c.destroyed = true;
				g.transform.Detach();
				objects.Remove(g);
			}
			else if (o is Component c)
			{
				if (c is MonoBehaviour b) Call(b, "OnDisable");
				c.gameObject.components.Remove(c);
			}
			o.destroyed = true;
		}

		// Copies an object with its children and scripts; references inside the copy point to
		// the copy, as Unity's Instantiate does. Scripts of the copy awake at once.
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			// Only GameObjects can be copied here; Unity's Instantiate also takes components and
			// other objects.
			if (!(original is GameObject source)) throw new ArgumentException("Instantiate takes a GameObject here");
			var map = new Dictionary<object, object>();
			var copy = CopyTree(source, map);
			copy.name = source.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			foreach (var c in map.Values.OfType<Component>())
				for (var t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						var v = f.GetValue(c);
						if (v is Material m) f.SetValue(c, m.Clone());
						else if (v != null && map.TryGetValue(v, out var mapped)) f.SetValue(c, mapped);
					}
			if (loaded) Awaken(map.Values.OfType<MonoBehaviour>().Where(b => b.gameObject.activeInHierarchy).ToList());
			return copy;
		}

		static GameObject CopyTree(GameObject source, Dictionary<object, object> map)
		{
			var g = new GameObject(source.name) { tag = source.tag, active = source.active };
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			g.transform.localScale = source.transform.localScale;
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var copy = (Component)c.Copy();
				copy.gameObject = g;
				if (copy is MonoBehaviour b) b.started = false;
				g.components.Add(copy);
				map[c] = copy;
			}
			foreach (var child in source.transform.children)
				CopyTree(child.gameObject, map).transform.Attach(g.transform);
			return g;
		}

		// Unity's serialiser leaves public strings empty, arrays empty and styles new.
		internal static void SetSerializedDefaults(Component c)
		{
			foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
			}
		}

		// SendMessage: every script of the object with a method of that name is called.
		internal static void Send(GameObject g, string method, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
				received |= Call(b, method, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Log($"ERROR SendMessage {method} has no receiver! ({g.name})");
		}

		internal static bool Call(MonoBehaviour b, string method, object value = null)
		{
			var type = b.GetType();
			if (!methods.TryGetValue((type, method), out var m))
			{
				for (var t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
				methods[(type, method)] = m;
			}
			if (m == null) return false;
			var ps = m.GetParameters();
			object[] args = ps.Length == 0 ? new object[0]
				: new[] { value == null || value == NoValue || ps[0].ParameterType.IsInstanceOfType(value) ? (value == NoValue ? null : value) : Convert.ChangeType(value, ps[0].ParameterType) };
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e)
			{
				var inner = e.InnerException;
				Log($"ERROR {inner.GetType().Name} in {type.Name}.{method}: {inner.Message}{Environment.NewLine}{inner.StackTrace?.Split('\n').FirstOrDefault()?.Trim()}");
			}
			return true;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static int frameCount { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public class Gyroscope
	{
		public bool enabled;
		public Quaternion attitude = Quaternion.identity;
		public Vector3 gravity = new Vector3(0, 0, -1);
	}

	public enum KeyCode { None, A, C, D, P, Q, S, W, X, Z, Escape, LeftArrow, RightArrow, UpArrow, DownArrow }

	public static class Input
	{
		public static int touchCount => Engine.touches.Count;
		public static Touch GetTouch(int index) => Engine.touches[index];
		public static Vector3 acceleration { get; internal set; } = new Vector3(0, 0, -1);
		public static Gyroscope gyro { get; internal set; } = new Gyroscope();
		/// <summary>
		/// With no touch this gives zero, whereas Unity keeps the last pointer position.
		/// </summary>
		public static Vector3 mousePosition => touchCount > 0 ? GetTouch(0).position : Vector2.zero;
		// Keys last one frame each.
		public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
		/// <summary>
		/// GetKey is true on just the frames GetKeyDown is, whereas Unity's GetKey stays true while
		/// the key is held.
		/// </summary>
		public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);
		/// <summary>
		/// Only the arrow keys count, and the value jumps straight to -1, 0 or 1; Unity's default
		/// axes also read other keys and ease toward the value.
		/// </summary>
		public static float GetAxis(string axis) => axis == "Horizontal" ? Axis(KeyCode.RightArrow, KeyCode.LeftArrow)
			: axis == "Vertical" ? Axis(KeyCode.UpArrow, KeyCode.DownArrow) : 0;
		static float Axis(KeyCode plus, KeyCode minus) => (GetKey(plus) ? 1 : 0) - (GetKey(minus) ? 1 : 0);
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size; Unity reports the real screen.
		/// </summary>
		public static int width => 1920;
		public static int height => 1080;
	}

	public enum RuntimePlatform { WindowsEditor, OSXEditor, Android }

	public static class Application
	{
		/// <summary>
		/// Always Android here; Unity reports the platform it runs on.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static int targetFrameRate;
		public static int loadedLevel;
		/// <summary>
		/// Only logs the request; no scene loads and loadedLevel stays unchanged, unlike Unity.
		/// </summary>
		public static void LoadLevel(string name) => Engine.Log($"level asked for: {name}");
		public static void LoadLevel(int index) => Engine.Log($"level asked for: {index}");
		public static void LoadLevelAsync(string name) => LoadLevel(name);
		public static void LoadLevelAsync(int index) => LoadLevel(index);
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

	public static class Handheld
	{
		public static bool PlayFullScreenMovie(string path, Color background, FullScreenMovieControlMode mode)
		{
			Engine.Log($"film asked for: {path}");
			return true;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory until Engine.Reset; Unity's PlayerPrefs keep them on disk between
		/// runs.
		/// </summary>
		public static void SetInt(string key, int value) => Engine.prefs[key] = value;
		public static int GetInt(string key) => Engine.prefs.TryGetValue(key, out var v) ? (int)v : 0;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log(message?.ToString() ?? "Null");
	}

	public static class Resources
	{
		internal static Dictionary<(string, Type), Object> blanks = new Dictionary<(string, Type), Object>();

		// Unregistered paths give a blank placeholder: a sound under an Audio folder, else a
		// texture, unless a type is asked for.
		public static Object Load(string path) => Engine.assets.TryGetValue(path, out var a) ? a
			: Load(path, path.Contains("/Audio/") ? typeof(AudioClip) : typeof(Texture));
		/// <summary>
		/// Unity gives null when nothing is at the path. Here only a GameObject request gives null,
		/// and any other type gets a blank, cached per path and type.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			if (Engine.assets.TryGetValue(path, out var a) && type.IsInstanceOfType(a)) return a;
			if (type == typeof(GameObject)) return null;
			if (!blanks.TryGetValue((path, type), out var blank))
			{
				blank = (Object)Activator.CreateInstance(type);
				blank.name = path;
				blanks[(path, type)] = blank;
			}
			return blank;
		}
		/// <summary>
		/// Both do nothing here; Unity frees the assets.
		/// </summary>
		public static void UnloadAsset(Object asset) { }
		public static void UnloadUnusedAssets() { }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) => Raycast(new Ray(origin, direction), out hit);

		// The nearest enabled collider box along the ray; a box the ray starts in is passed over.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float best = float.MaxValue;
			foreach (var c in Engine.Active<Collider>().Where(c => c.enabled))
			{
				// Every collider is tested as the axis-aligned box from Min to Max, with no length
				// or layer limit, whereas Unity tests each collider's own shape.
				if (c.Contains(ray.origin)) continue;
				float near = 0, far = float.MaxValue;
				Vector3 min = c.Min, max = c.Max;
				bool miss = false;
				for (int axis = 0; axis < 3 && !miss; axis++)
				{
					float o = axis == 0 ? ray.origin.x : axis == 1 ? ray.origin.y : ray.origin.z;
					float d = axis == 0 ? ray.direction.x : axis == 1 ? ray.direction.y : ray.direction.z;
					float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z, hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
					if (Math.Abs(d) < 1e-8f) { miss = o < lo || o > hi; continue; }
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					miss = near > far;
				}
				if (miss || near >= best) continue;
				best = near;
				hit = new RaycastHit { collider = c, distance = near, point = ray.origin + ray.direction * near };
			}
			return hit.collider != null;
		}
	}

	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public int fontSize;
		public float fixedWidth;
		public GUIStyleState normal = new GUIStyleState();
		public static GUIStyle none => new GUIStyle();
	}

	// Immediate-mode GUI in screen pixels, y down. A Button is pressed when a touch ends in its
	// rect this frame; a RepeatButton while a touch is held in it.
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static void Label(Rect rect, string text, GUIStyle style) => Engine.gui.Add($"label {rect} \"{System.Text.RegularExpressions.Regex.Replace(text, @"\s+", " ").Trim()}\"");
		public static void Label(Rect rect, Texture image, GUIStyle style) => Engine.gui.Add($"label {rect} [{image?.name}]");
		public static bool Button(Rect rect, Texture image, GUIStyle style) => Button(rect, $"[{image?.name}]", Engine.touches.Any(t => t.phase == TouchPhase.Ended && In(rect, t)));
		public static bool Button(Rect rect, string text, GUIStyle style) => Button(rect, $"\"{text}\"", Engine.touches.Any(t => t.phase == TouchPhase.Ended && In(rect, t)));
		public static bool RepeatButton(Rect rect, string text, GUIStyle style) => Button(rect, $"held \"{text}\"", Engine.touches.Any(t => t.phase != TouchPhase.Ended && In(rect, t)));

		static bool Button(Rect rect, string label, bool pressed)
		{
			Engine.gui.Add($"button {rect} {label}: tap {rect.x + rect.width / 2:0} {Screen.height - rect.y - rect.height / 2:0}");
			return pressed;
		}
		/// <summary>
		/// Touches are tested against raw screen pixels and GUI.matrix is ignored, whereas Unity
		/// applies the matrix to GUI input and drawing.
		/// </summary>
		static bool In(Rect rect, Touch t) => rect.Contains(new Vector2(t.position.x, Screen.height - t.position.y));
	}
}
