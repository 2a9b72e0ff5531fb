// Stand-in for Unity's engine: the one loaded scene and the frame loop that the host drives.
// It sends the messages by name (Awake, Start, Update, OnGUI, OnTriggerEnter ...), runs coroutines,
// copies objects for Instantiate, destroys at the end of the frame and steps the plain physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Scene
	{
		public const float FrameTime = 1f / 60f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> doomed = new List<Object>();
		static HashSet<long> touching = new HashSet<long>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static readonly List<string> gui = new List<string>();
		internal static readonly HashSet<string> clicks = new HashSet<string>();
		static readonly HashSet<string> pendingClicks = new HashSet<string>();
		static int pendingLevel = -1;

		/// <summary>Errors that the scripts raised or logged, as Unity's console would show them.</summary>
		public static readonly List<string> Errors = new List<string>();
		/// <summary>The clips played, by AudioSource.Play or PlayClipAtPoint, in order.</summary>
		public static readonly List<AudioClip> Played = new List<AudioClip>();
		/// <summary>Every Application.LoadLevel, in order.</summary>
		public static readonly List<int> LevelLoads = new List<int>();
		/// <summary>Told of a level load at the end of its frame; the host builds the next scene here if it has one.</summary>
		public static Action<int> OnLoadLevel;

		/// <summary>A fresh start of the game process: empty scene, time 0, empty PlayerPrefs, default settings.</summary>
		public static void Reset()
		{
			Clear();
			Time.time = 0; Time.frameCount = 0; Time.timeScale = 1; Time.deltaTime = 0;
			Errors.Clear(); Played.Clear(); LevelLoads.Clear(); OnLoadLevel = null;
			Input.Reset();
			Screen.Reset();
			Application.Reset();
			AudioListener.volume = 1; AudioListener.pause = false;
			PlayerPrefs.DeleteAll();
			Social.Active = new SocialPlatforms.Local();
			GUI.color = Color.white; GUI.depth = 0;
		}

		/// <summary>Unloads the scene's objects, as loading a level does.</summary>
		public static void Clear()
		{
			foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			objects.Clear(); coroutines.Clear(); doomed.Clear(); touching.Clear();
			gui.Clear(); clicks.Clear(); pendingClicks.Clear(); pendingLevel = -1;
		}

		/// <summary>A new object that is an asset: never in the scene, never updated, not found by Find.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject g = new GameObject(name);
			g.isPrefab = true;
			return g;
		}

		/// <summary>All live scene objects (for the host to look at).</summary>
		public static List<GameObject> Objects
		{
			get { return objects.FindAll(g => !g.destroyed && !g.Root.isPrefab); }
		}
		public static List<GameObject> Named(string name)
		{
			return objects.FindAll(g => !g.destroyed && !g.Root.isPrefab && g.name == name);
		}
		/// <summary>The captions of the labels and buttons drawn by the last OnGUI pass.</summary>
		public static List<string> Gui { get { return new List<string>(gui); } }
		/// <summary>Clicks the GUI.Button with this caption in the next frame.</summary>
		public static void Click(string caption) { pendingClicks.Add(caption); }
		/// <summary>Sends a message to every active behaviour, as the engine does with OnApplicationPause.</summary>
		public static void Broadcast(string message, object value)
		{
			foreach (MonoBehaviour b in Behaviours()) Call(b, message, value, true);
		}

		public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }
		/// <summary>Runs frames for this much unscaled time.</summary>
		public static void Run(float seconds) { Frames((int)Math.Round(seconds / FrameTime)); }

		public static void Frame()
		{
			Time.frameCount++;
			// Each frame advances time by exactly FrameTime times timeScale, for example 1/60 s at
			// scale 1 and 0 when paused, while Unity measures deltaTime from the real time between
			// frames.
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			// Start comes first, as Unity starts new behaviours before the frame's physics and Update.
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour b in live)
			{
				if (b.started || !Live(b)) continue;
				b.started = true;
				object r = Call(b, "Start", null, false);
				if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r);
			}
			// Physics runs once per frame with the frame's deltaTime and no FixedUpdate message,
			// while Unity steps physics in fixed steps, none or several per frame, calling
			// FixedUpdate for each.
			if (Time.deltaTime > 0) Physics();
			foreach (MonoBehaviour b in live) if (b.started && Live(b)) Call(b, "Update", null, false);
			RunCoroutines();
			// OnGUI gets one call per frame here, and clicks count only during that call; Unity
			// calls OnGUI several times per frame, for layout, for repaint and for each input
			// event.
			gui.Clear();
			clicks.Clear(); clicks.UnionWith(pendingClicks); pendingClicks.Clear();
			foreach (MonoBehaviour b in Behaviours()) if (b.started && Live(b)) Call(b, "OnGUI", null, false);
			clicks.Clear();
			foreach (Object d in doomed.ToArray()) { doomed.Remove(d); Kill(d); }
			Input.EndFrame();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				if (OnLoadLevel != null) OnLoadLevel(level);
			}
		}

		internal static void LoadLevel(int level) { LevelLoads.Add(level); pendingLevel = level; }

		static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in objects.ToArray())
				if (!g.destroyed && g.activeInHierarchy)
					foreach (Component c in g.components.ToArray())
						if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		// ---- messages ----
		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (candidate.Name == name && candidate.GetParameters().Length <= 1) { m = candidate; break; }
			methods[key] = m;
			return m;
		}

		internal static object Call(MonoBehaviour b, string name, object value, bool hasValue)
		{
			MethodInfo m = FindMethod(b.GetType(), name);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new object[] { hasValue ? value : (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			try { return m.Invoke(b, args); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + b.GetType().Name + "." + name + "\n" + e.InnerException.StackTrace); return null; }
		}

		internal static void Send(GameObject g, string name, object value, bool hasValue)
		{
			bool received = false;
			if (!g.destroyed && g.activeInHierarchy)
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour && FindMethod(c.GetType(), name) != null)
					{
						received = true;
						Call((MonoBehaviour)c, name, value, hasValue);
					}
			if (!received) Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		internal static void Awaken(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || b.awoken) return;
			b.awoken = true;
			Call(b, "Awake", null, false);
		}

		internal static void WakeHierarchy(GameObject g)
		{
			if (!g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray()) Awaken(c);
			foreach (Transform child in g.transform.children.ToArray()) WakeHierarchy(child.gameObject);
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(GameObject g)
		{
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); }
		}

		static void Step(Coroutine co)
		{
			co.steppedFrame = Time.frameCount;
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Debug.LogError(e.GetType().Name + ": " + e.Message + " in coroutine of " + co.owner.GetType().Name + "\n" + e.StackTrace); more = false; }
			if (!more) { co.done = true; coroutines.Remove(co); return; }
			object y = co.routine.Current;
			co.wait = y;
			if (y is WaitForSeconds) co.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
				if (co.steppedFrame == Time.frameCount) continue;
				if (co.wait is WaitForSeconds && Time.time < co.resumeAt) continue;
				if (co.wait is Coroutine && !((Coroutine)co.wait).done) continue;
				Step(co);
			}
		}

		// ---- Instantiate and Destroy ----
		internal static Object Copy(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Shell(source, map);
			copy.isPrefab = true; // not awake while its fields are filled
			foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
				if (pair.Key is Component) Fill((Component)pair.Key, (Component)pair.Value, map);
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			copy.isPrefab = false;
			WakeHierarchy(copy);
			return map[original];
		}

		static GameObject Shell(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(source.Root == source ? source.name + "(Clone)" : source.name);
			g.isPrefab = true;
			g.tag = source.tag;
			g.activeSelfValue = source.activeSelfValue;
			map[source] = g;
			map[source.transform] = g.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.go = g;
				n.name = g.name;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject gc = Shell(child.gameObject, map);
				gc.isPrefab = false;
				gc.transform.parentValue = g.transform;
				g.transform.children.Add(gc.transform);
			}
			return g;
		}

		// Copies what Unity serializes (public fields); references into the copied hierarchy point at
		// the copies.
		static void Fill(Component from, Component to, Dictionary<Object, Object> map)
		{
			to.CopyFrom(from);
			if (from is Behaviour) ((Behaviour)to).enabled = ((Behaviour)from).enabled;
			Assembly engine = typeof(Object).Assembly;
			for (Type t = from.GetType(); t != null && t.Assembly != engine; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic || f.IsInitOnly) continue;
					// Only public, non-readonly fields of the script's own types are copied, and
					// values other than Objects and arrays of Objects are shared with the
					// original. Unity also copies [SerializeField] private fields, skips
					// [NonSerialized] ones and deep-copies lists and serializable classes.
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object mapped;
			if (o != null && map.TryGetValue(o, out mapped)) return mapped;
			if (value is Array && value.GetType().GetElementType().IsSubclassOf(typeof(Object)))
			{
				Array a = (Array)((Array)value).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
				return a;
			}
			return value;
		}

		internal static void Destroy(Object obj)
		{
			if ((object)obj != null) doomed.Add(obj);
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed) return;
			GameObject g = obj as GameObject;
			if (g == null)
			{
				Component c = (Component)obj;
				// Destroying a Transform destroys its whole GameObject here, while Unity refuses
				// and logs an error that the Transform component can't be destroyed.
				if (c is Transform) { Kill(c.gameObject); return; }
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			if (g.transform.parentValue != null) g.transform.parentValue.children.Remove(g.transform);
			objects.Remove(g);
			foreach (Coroutine co in coroutines.ToArray()) if (co.owner.destroyed) coroutines.Remove(co);
		}

		// ---- physics ----
		static void Physics()
		{
			float dt = Time.deltaTime;
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject g in objects.ToArray())
			{
				if (g.destroyed || !g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray())
				{
					Rigidbody rb = c as Rigidbody;
					if (rb != null) rb.Step(dt);
					Collider col = c as Collider;
					if (col != null && col.enabled) colliders.Add(col);
				}
			}
			HashSet<long> now = new HashSet<long>();
			List<KeyValuePair<Collider, Collider>> entered = new List<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					// Any overlapping pair counts where at least one side has a rigidbody and they
					// don't share it, and only entry is reported. Unity sends OnTriggerEnter only
					// when one collider is a trigger and OnCollisionEnter otherwise, and it also
					// sends Stay and Exit messages.
					if ((ra == null && rb == null) || (object)ra == rb || !a.Overlaps(b)) continue;
					long key = PairKey(a, b);
					now.Add(key);
					if (!touching.Contains(key)) entered.Add(new KeyValuePair<Collider, Collider>(a, b));
				}
			touching = now;
			foreach (KeyValuePair<Collider, Collider> pair in entered)
			{
				Trigger(pair.Key, pair.Value);
				Trigger(pair.Value, pair.Key);
			}
		}

		static long PairKey(Collider a, Collider b)
		{
			long x = a.id, y = b.id;
			return x < y ? (x << 32) | y : (y << 32) | x;
		}

		static void Trigger(Collider self, Collider other)
		{
			if (self.destroyed || other.destroyed || !self.gameObject.activeInHierarchy) return;
			TriggerOn(self.gameObject, other);
			Rigidbody rb = self.attachedRigidbody;
			if (rb != null && rb.gameObject != self.gameObject) TriggerOn(rb.gameObject, other);
		}

		static void TriggerOn(GameObject g, Collider other)
		{
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Call((MonoBehaviour)c, "OnTriggerEnter", other, true);
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal float resumeAt;
		internal int steppedFrame;
		internal bool done;
	}

	public class AsyncOperation : YieldInstruction { }
}
