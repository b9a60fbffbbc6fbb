// Stand-in for the Unity engine (UnityEngine): only the members that the game and its example call.
// The scene is a list of objects; Runtime does the Unity player's frame loop (Awake, Start, Update, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum Space { World, Self }
	public enum RuntimePlatform { Android, IPhonePlayer }
	public enum KeyCode { Escape }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Bounds
	{
		public Vector3 size;
		public Bounds(Vector3 size) { this.size = size; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Console.WriteLine("[device] Vibrate()"); }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Runtime.keysDown.Contains(key); }
	}

	public static class Application
	{
		public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "infinitestairs");
		/// <summary>
		/// The platform is fixed to Android in this stub, so iPhone-only branches never run unless
		/// a test changes it.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static void Quit()
		{
			Console.WriteLine("Application.Quit()");
			Runtime.quit = true;
		}
	}

	// Kept in a file under Application.persistentDataPath, written on every change, so a restart reads it back.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> _values;
		static string _file { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

		static Dictionary<string, string> _load()
		{
			if (_values == null)
			{
				_values = new Dictionary<string, string>();
				if (File.Exists(_file))
				{
					foreach (string line in File.ReadAllLines(_file))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) _values[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
				}
			}
			return _values;
		}

		static void _write()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(_file, _values.Select(kv => kv.Key + "\t" + kv.Value));
		}

		internal static void Forget() { _values = null; }

		public static string GetString(string key)
		{
			string value;
			return _load().TryGetValue(key, out value) ? value : string.Empty;
		}

		/// <summary>
		/// Each SetString writes the whole file at once in this stub, while Unity keeps changes in
		/// memory until PlayerPrefs.Save or quitting.
		/// </summary>
		public static void SetString(string key, string value) { _load()[key] = value; _write(); }

		public static void DeleteKey(string key) { if (_load().Remove(key)) _write(); }
	}

	public class Object
	{
		[NonSerialized] internal bool destroyed;
		string _name;
		public virtual string name { get { return _name; } set { _name = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object other) { return other is Object ? this == (Object)other : ReferenceEquals(other, null) && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Only a GameObject can be cloned in this stub, and this cast throws for a component.
		/// Unity's Instantiate also takes a component, cloning its object and returning the copy's
		/// component.
		/// </summary>
		public static Object Instantiate(Object original) { return Runtime.Clone((GameObject)original); }

		/// <summary>
		/// The rotation argument is ignored, unlike Unity, which sets it on the clone.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Runtime.Clone((GameObject)original);
			clone.transform.position = position;
			return clone;
		}

		/// <summary>
		/// Destruction takes effect at once in this stub, children and components included, while
		/// Unity delays it until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj == null) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToList()) Destroy(child.gameObject);
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				go.transform.parent = null;
				Runtime.objects.Remove(go);
			}
			else
			{
				Component component = (Component)obj;
				component.destroyed = true;
				component.gameObject.components.Remove(component);
			}
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Runtime.SceneObjects())
			{
				Component c = go.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}

	}

	public class GameObject : Object
	{
		[NonSerialized] internal List<Component> components = new List<Component>();
		[NonSerialized] internal bool active = true;
		[NonSerialized] internal bool inScene;
		[NonSerialized] internal Transform _transform;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool scene)
		{
			this.name = name;
			inScene = scene;
			_transform = new Transform();
			_transform.attach(this);
			Runtime.objects.Add(this);
		}

		public Transform transform { get { return _transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// An object belongs to the scene when its root does; prefabs are roots outside it.
		internal bool InScene
		{
			get { return transform.parent == null ? inScene : transform.parent.gameObject.InScene; }
		}

		/// <summary>
		/// Only the flag changes in this stub. In Unity, activating an object runs Awake and
		/// OnEnable on components that have not yet woken, and deactivating runs OnDisable.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public static GameObject Find(string name)
		{
			return Runtime.SceneObjects().FirstOrDefault(go => go.name == name);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.attach(this);
			if (InScene && activeInHierarchy) Runtime.Call(c, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			if (type == typeof(Transform)) return transform;
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		// An NGUI button sends its message to every component of its target, whether the method is public or not.
		public void SendMessage(string methodName)
		{
			// A missing method is skipped silently in this stub, while Unity's default SendMessage
			// logs an error when no component receives it.
			foreach (Component c in components.ToList())
			{
				Runtime.Call(c, methodName);
			}
		}
	}

	public class Component : Object
	{
		[NonSerialized] GameObject _gameObject;

		internal virtual void attach(GameObject go)
		{
			_gameObject = go;
			go.components.Add(this);
		}

		public GameObject gameObject { get { return _gameObject; } }
		public Transform transform { get { return _gameObject.transform; } }
		public Renderer renderer { get { return _gameObject.renderer; } }
		public AudioSource audio { get { return _gameObject.audio; } }
		public override string name { get { return _gameObject.name; } set { _gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return _gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		[NonSerialized] Transform _parent;
		[NonSerialized] internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		internal override void attach(GameObject go) { base.attach(go); go.components.Remove(this); }

		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 world = position;
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (_parent != null) _parent.children.Add(this);
				position = world;
			}
		}

		/// <summary>
		/// Positions in this stub ignore the parent's rotation and scale, which Unity applies; the
		/// world position is just the parent's position plus localPosition.
		/// </summary>
		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Vector3 lossyScale
		{
			get
			{
				if (_parent == null) return localScale;
				Vector3 p = _parent.lossyScale;
				return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			}
		}

		public void Translate(Vector3 translation) { position = position + translation; }
		/// <summary>
		/// The Space argument is ignored in this stub; with no rotation in these transforms, both
		/// spaces move the same way.
		/// </summary>
		public void Translate(Vector3 translation, Space relativeTo) { Translate(translation); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		/// <summary>
		/// Setting enabled only flips the flag in this stub, while Unity also calls OnEnable or
		/// OnDisable.
		/// </summary>
		public bool enabled { get { return _enabled; } set { _enabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Runtime.StartCoroutine(this, routine); }
	}

	public class Renderer : Component
	{
		bool _enabled = true;
		public bool enabled { get { return _enabled; } set { _enabled = value; } }
	}

	public class AudioClip : Object { }

	// Nothing is heard; a played clip is printed. A null clip plays nothing.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		[NonSerialized] bool _playing;
		public bool isPlaying { get { return _playing; } }

		public void Play()
		{
			if (clip == null) return;
			_playing = true;
			Console.WriteLine("[sound] " + clip.name);
		}

		public void Stop() { _playing = false; }

		public void PlayOneShot(AudioClip oneShot)
		{
			if (oneShot == null) return;
			Console.WriteLine("[sound] " + oneShot.name);
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
	}

	public class WaitForFixedUpdate { }

	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	// A real HTTP POST of the form, url-encoded, through the machine's HTTP client and the http_proxy setting.
	public class WWW : IDisposable
	{
		readonly Task _request;
		public string text { get; private set; }
		public string error { get; private set; }
		public bool isDone { get { return _request.IsCompleted; } }

		public WWW(string url, WWWForm form)
		{
			_request = Task.Run(async () =>
			{
				HttpClientHandler handler = new HttpClientHandler();
				string proxy = Environment.GetEnvironmentVariable("http_proxy");
				if (!string.IsNullOrEmpty(proxy)) handler.Proxy = new WebProxy(proxy);
				try
				{
					using (HttpClient client = new HttpClient(handler))
					{
						HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
						text = await response.Content.ReadAsStringAsync();
						if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					error = e.GetBaseException().Message;
				}
			});
		}

		internal void Wait() { _request.Wait(); }
		public void Dispose() { }
	}

	public class TouchScreenKeyboard
	{
		public string text;
		public bool done;

		public static TouchScreenKeyboard Open(string text)
		{
			Runtime.keyboard = new TouchScreenKeyboard { text = text };
			// No keyboard appears in this stub; the text arrives only through Runtime.Type.
			Console.WriteLine("[keyboard] open");
			return Runtime.keyboard;
		}
	}

	public static class Social
	{
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Console.WriteLine("[social] ReportProgress(" + achievementID + ", " + progress + ")");
			// The callback always gets false in this stub, whatever Unity's social platform would
			// report.
			callback(false);
		}
	}

	// The device: each call to the game's Android side prints its method and arguments.
	public class AndroidJavaObject : IDisposable
	{
		internal readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			// Nothing reaches Java in this stub: the method name and arguments are only printed.
			Console.WriteLine("[device] " + methodName + "(" + string.Join(", ", args.Select(a => a == null ? "null" : a.ToString())) + ")");
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(className + "." + fieldName); }
	}

	// The Unity player's part: the scene, the frame loop, the keys and the typed text.
	public static class Runtime
	{
		public const float step = 0.02f;
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Action> later = new List<Action>();
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static TouchScreenKeyboard keyboard;

		// An object outside the scene: Find, Awake and Update do not reach it.
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		public static IEnumerable<GameObject> SceneObjects()
		{
			return objects.Where(go => !go.destroyed && go.InScene && go.activeInHierarchy).ToList();
		}

		// Runs on the next frame, after the scripts' Start and before their Update.
		public static void Later(Action action) { later.Add(action); }

		public static void PressKey(KeyCode key) { keysDown.Add(key); }

		// The player types into the open keyboard.
		public static bool Type(string text)
		{
			if (keyboard == null || keyboard.done) return false;
			keyboard.text = text;
			keyboard.done = true;
			return true;
		}

		public static void ApplicationPause(bool pause)
		{
			foreach (GameObject go in SceneObjects())
				foreach (Component c in go.components.ToList()) Call(c, "OnApplicationPause", pause);
		}

		public static void Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = SceneObjects().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.destroyed && script.enabled && script.gameObject.activeInHierarchy && !script.started)
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			List<Action> actions = later;
			later = new List<Action>();
			foreach (Action action in actions) action();
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.destroyed && script.enabled && script.started && script.gameObject.activeInHierarchy) Call(script, "Update");
			}
			foreach (Coroutine routine in coroutines.ToList())
			{
				if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy || !Step(routine)) coroutines.Remove(routine);
			}
			keysDown.Clear();
		}

		public static void Seconds(float seconds)
		{
			for (float t = 0; t < seconds - step / 2; t += step) Frame();
		}

		public static void Clear()
		{
			foreach (GameObject go in objects.ToList()) Object.Destroy(go);
			objects.Clear();
			coroutines.Clear();
			later.Clear();
			keysDown.Clear();
			keyboard = null;
			quit = false;
			Time.time = 0;
			Time.timeScale = 1f;
			PlayerPrefs.Forget();
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner };
			c.stack.Push(routine);
			if (Step(c)) coroutines.Add(c);
			return c;
		}

		// Runs a coroutine to its next yield; false when it has ended.
		static bool Step(Coroutine c)
		{
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				if (!top.MoveNext())
				{
					c.stack.Pop();
					continue;
				}
				if (top.Current is IEnumerator)
				{
					c.stack.Push((IEnumerator)top.Current);
					continue;
				}
				// A yielded WWW blocks the whole frame in this stub until its request ends, while
				// Unity keeps running frames and resumes the coroutine once isDone.
				if (top.Current is WWW) ((WWW)top.Current).Wait();
				return true;
			}
			return false;
		}

		internal static void Call(object target, string method, params object[] args)
		{
			for (Type t = target.GetType(); t != null && t != typeof(Object); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args.Select(a => a.GetType()).ToArray(), null);
				if (m != null)
				{
					m.Invoke(target, args);
					return;
				}
			}
		}

		// Instantiate: new components (their initializers run), what Unity would serialize copied, references inside the clone pointed at the clones, then Awake.
		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root = CloneObject(original, null, map, pairs);
			root.name = original.name + "(Clone)";
			foreach (KeyValuePair<Component, Component> pair in pairs) CopyFields(pair.Key, pair.Value, map);
			foreach (KeyValuePair<Component, Component> pair in pairs)
			{
				if (pair.Value.gameObject.activeInHierarchy && !(pair.Value is Transform)) Call(pair.Value, "Awake");
			}
			return root;
		}

		static GameObject CloneObject(GameObject source, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject copy = new GameObject(source.name, true);
			copy.active = source.active;
			if (parent != null) copy.transform.parent = parent;
			map[source] = copy;
			map[source.transform] = copy.transform;
			pairs.Add(new KeyValuePair<Component, Component>(source.transform, copy.transform));
			foreach (Component c in source.components)
			{
				Component d = (Component)Activator.CreateInstance(c.GetType(), true);
				d.attach(copy);
				map[c] = d;
				pairs.Add(new KeyValuePair<Component, Component>(c, d));
			}
			foreach (Transform child in source.transform.children.ToList()) CloneObject(child.gameObject, copy.transform, map, pairs);
			return copy;
		}

		static void CopyFields(Component source, Component target, Dictionary<Object, Object> map)
		{
			Assembly stubs = typeof(Runtime).Assembly;
			for (Type t = source.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || !(f.IsPublic || t.Assembly == stubs)) continue;
					Type ft = f.FieldType;
					object value = f.GetValue(source);
					if (typeof(Object).IsAssignableFrom(ft))
					{
						Object mapped;
						if (value != null && map.TryGetValue((Object)value, out mapped)) value = mapped;
						f.SetValue(target, value);
					}
					else if (ft.IsPrimitive || ft.IsEnum || ft == typeof(string) || (ft.IsValueType && ft.Namespace == "UnityEngine"))
					{
						f.SetValue(target, value);
					}
				}
			}
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public static class GameCenterPlatform
	{
		public static void ResetAllAchievements(System.Action<bool> callback)
		{
			System.Console.WriteLine("[social] ResetAllAchievements()");
			// Always reports failure to the callback in this stub.
			callback(false);
		}
	}
}

namespace UnityEngine.Advertisements
{
	// An ad service: the reward video is not ready until a test says so.
	public static class Advertisement
	{
		public static bool ready;
		public static bool IsReady() { return ready; }
		public static void Show() { System.Console.WriteLine("[ads] reward video shown"); }
	}
}
