// Stand-in for the Unity engine (not Unity's code): the part of the player that runs scripts.
// Engine is not a Unity type: it is the handle the host and the tests use to run frames, load
// scenes, feed input and read what was logged and drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int deferring;
		static readonly List<Behaviour> deferred = new List<Behaviour>();
		internal static int pendingScene = -1;
		internal static AsyncOperation pendingAsync;
		internal static bool inFrame;

		/// <summary>The build list: scene names in build order, given by the host.</summary>
		public static List<string> Scenes = new List<string>();
		/// <summary>What Debug.Log and the messages' exceptions logged, in order.</summary>
		public static readonly List<string> Log = new List<string>();
		public static readonly List<Exception> Exceptions = new List<Exception>();
		/// <summary>Input that the host or a test gives, read by Input.</summary>
		public static Touch[] Touches = new Touch[0];
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
		public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
		public static Vector3 Acceleration;
		public static Vector3 MousePosition;
		public static bool MouseDown;
		/// <summary>Layer names by index, as the project's tag manager holds them.</summary>
		public static string[] Layers = BuiltInLayers();
		static string[] BuiltInLayers() { return new[] { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" }; }
		/// <summary>
		/// The generator has a fixed seed, and Reset restores it, so every run draws the same
		/// sequence; Unity seeds its generator differently on each start.
		/// </summary>
		public static System.Random Rng = new System.Random(1);

		/// <summary>Forgets every object, coroutine, log line, input, pref and timing: a new player.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.ToList()) g.destroyed = true;
			objects.Clear(); coroutines.Clear(); toDestroy.Clear(); deferred.Clear(); deferring = 0;
			pendingScene = -1; pendingAsync = null; inFrame = false;
			Log.Clear(); Exceptions.Clear(); Touches = new Touch[0]; Axes.Clear(); KeysDown.Clear();
			Acceleration = Vector3.zero; MousePosition = Vector3.zero; MouseDown = false;
			Rng = new System.Random(1);
			Layers = BuiltInLayers();
			Time.Reset(); GUI.Drawn.Clear(); GUI.color = Color.white;
			SceneManager.Reset(); PlayerPrefs.DeleteAll(); AudioListener.volume = 1;
			QualitySettings.Reset(); Application.Reset(); Screen.width = 1280; Screen.height = 720;
		}

		/// <summary>Creates a scene's objects: Awake and OnEnable run once build returns, as on a scene load.</summary>
		public static void Build(Action build)
		{
			deferring++;
			try { build(); }
			finally
			{
				if (--deferring == 0)
				{
					List<Behaviour> list = deferred.ToList();
					deferred.Clear();
					foreach (Behaviour b in list) if (!b.destroyed && !b.awoken && b.gameObject.activeInHierarchy) AwakeOne(b);
				}
			}
		}

		/// <summary>Makes an object a prefab: outside the scene, it gets no messages and is not found.</summary>
		public static GameObject Prefab(GameObject go) { go.asset = true; return go; }

		/// <summary>Runs one frame of deltaTime seconds.</summary>
		public static void Frame(float deltaTime)
		{
			inFrame = true;
			Time.Advance(deltaTime);
			RunStarts();
			if (Time.timeScale > 0)
			{
				float d = Time.deltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				// FixedUpdate runs exactly once per frame here, with fixedDeltaTime as deltaTime,
				// whatever deltaTime was given. Unity runs it once for each whole fixed step that
				// has built up, which may be zero times or several.
				Send("FixedUpdate");
				Time.deltaTime = d;
				RunStarts();
			}
			Send("Update");
			foreach (Coroutine c in coroutines.ToList()) if (!c.done && Time.time >= c.resumeAt) Step(c);
			coroutines.RemoveAll(c => c.done);
			Send("LateUpdate");
			GUI.Drawn.Clear();
			Send("OnGUI");
			foreach (var d in toDestroy.ToList()) if (d.Value <= Time.time) { toDestroy.Remove(d); DestroyNow(d.Key); }
			MouseDown = false; KeysDown.Clear();
			inFrame = false;
			if (pendingAsync != null && !pendingAsync.isDone)
			{
				pendingAsync.progress = Mathf.Min(1f, pendingAsync.progress + 0.5f);
				if (pendingAsync.progress >= 1f) { pendingAsync.isDone = true; pendingScene = pendingAsync.scene; pendingAsync = null; }
			}
			if (pendingScene >= 0) LoadNow();
		}

		public static void Frames(int count, float deltaTime) { for (int i = 0; i < count; i++) Frame(deltaTime); }

		// ---- scenes -------------------------------------------------------------------------
		internal static int SceneIndex(string name)
		{
			int i = Scenes.IndexOf(name);
			if (i < 0) throw new ArgumentException("Scene '" + name + "' is not in the build list");
			return i;
		}

		internal static void RequestLoad(int index)
		{
			if (index < 0 || index >= Scenes.Count) throw new ArgumentException("Scene index " + index + " is not in the build list");
			pendingScene = index;
			// Outside a frame the load happens at once, before RequestLoad returns; inside a frame
			// it waits until Frame finishes. Unity's LoadScene never loads immediately and
			// completes in the next frame.
			if (!inFrame) LoadNow();
		}

		static void LoadNow()
		{
			int index = pendingScene;
			pendingScene = -1;
			foreach (GameObject g in objects.ToList()) if (!g.destroyed && g.transform.parentRef == null && !g.kept && !g.asset) DestroyNow(g);
			coroutines.RemoveAll(c => c.owner.destroyed);
			SceneManager.SetActive(index);
			Build(() => SceneManager.RaiseLoaded());
		}

		// ---- registry and lookups -----------------------------------------------------------
		internal static void Register(GameObject g) { objects.Add(g); }
		internal static IEnumerable<GameObject> Active() { return objects.Where(g => g.activeInHierarchy).ToList(); }
		internal static IEnumerable<Object> FindObjects(Type type)
		{
			if (type == typeof(GameObject)) return Active().Cast<Object>();
			return Active().SelectMany(g => g.components).Where(c => type.IsInstanceOfType(c)).Cast<Object>().ToList();
		}

		internal static void KeepOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			g.transform.root.gameObject.kept = true;
		}

		// ---- components and activation ------------------------------------------------------
		internal static Component Add(GameObject go, Type type, bool require = true)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObjectRef = go;
			if (c is Transform t)
			{
				Transform old = go.transform;
				t.localPosition = old.localPosition; t.localRotation = old.localRotation; t.localScale = old.localScale;
				t.parentRef = old.parentRef; t.children.AddRange(old.children);
				foreach (Transform ch in t.children) ch.parentRef = t;
				if (old.parentRef != null) old.parentRef.children[old.parentRef.children.IndexOf(old)] = t;
				go.components[0] = t;
				old.destroyed = true;
				return t;
			}
			go.components.Add(c);
			if (require)
				foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
					if (go.GetComponent(r.m_Type0) == null) Add(go, r.m_Type0);
			if (c is Behaviour b && go.activeInHierarchy) { if (deferring > 0) deferred.Add(b); else AwakeOne(b); }
			return c;
		}

		static void AwakeOne(Behaviour b)
		{
			b.awoken = true;
			if (!(b is MonoBehaviour mb)) return;
			Call(mb, "Awake");
			if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) Call(mb, "OnEnable");
		}

		internal static void Activate(GameObject go)
		{
			foreach (Transform t in go.transform.Walk())
			{
				if (!t.gameObject.activeInHierarchy) continue;
				foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>().ToList())
				{
					if (!b.awoken) { if (deferring > 0) { if (!deferred.Contains(b)) deferred.Add(b); } else AwakeOne(b); }
					else if (b.enabled && b is MonoBehaviour mb) Call(mb, "OnEnable");
				}
			}
		}

		internal static void Disable(GameObject go)
		{
			foreach (Transform t in go.transform.Walk())
			{
				if (!t.gameObject.activeInHierarchy) continue;
				foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
				{
					coroutines.ForEach(c => { if (c.owner == mb) c.done = true; });
					if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
				}
			}
		}

		// ---- destruction --------------------------------------------------------------------
		internal static void Destroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null)) return;
			toDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			if (obj is GameObject g)
			{
				if (g.activeInHierarchy) Disable(g);
				foreach (Transform t in g.transform.Walk().ToList())
				{
					foreach (Component c in t.gameObject.components) c.destroyed = true;
					t.gameObject.destroyed = true;
					objects.Remove(t.gameObject);
				}
				if (g.transform.parentRef != null) g.transform.parentRef.children.Remove(g.transform);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb && mb.awoken && mb.enabled && c.gameObject.activeInHierarchy) Call(mb, "OnDisable");
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else obj.destroyed = true;
			coroutines.ForEach(co => { if (co.owner.destroyed) co.done = true; });
		}

		// ---- messages -----------------------------------------------------------------------
		static MethodInfo Method(Type type, string name, bool withArg)
		{
			string key = type.FullName + ":" + name + ":" + withArg;
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			MethodInfo m = null;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= (withArg ? 1 : 0))
					.OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
			methods[key] = m;
			return m;
		}

		internal static object Invoke(MonoBehaviour mb, string name, object arg, bool withArg)
		{
			MethodInfo m = Method(mb.GetType(), name, withArg);
			if (m == null) return null;
			try { return m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e) { LogException(e.InnerException); return null; }
		}

		internal static void Call(MonoBehaviour mb, string name) { Invoke(mb, name, null, false); }

		internal static void LogException(Exception e)
		{
			Exceptions.Add(e);
			Log.Add(e.GetType().Name + ": " + e.Message);
		}

		static void Send(string message)
		{
			foreach (GameObject g in Active())
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
					if (mb.awoken && mb.started && mb.enabled && !mb.destroyed && g.activeInHierarchy) Call(mb, message);
		}

		static void RunStarts()
		{
			foreach (GameObject g in Active())
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
					if (mb.awoken && !mb.started && mb.enabled && !mb.destroyed && g.activeInHierarchy) { mb.started = true; Call(mb, "Start"); }
		}

		internal static void SendMessage(GameObject g, string name, object value)
		{
			// Every MonoBehaviour on the object is tried. An object with no method of that name
			// quietly does nothing, whereas Unity's default options log an error when there is no
			// receiver.
			foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList()) Invoke(mb, name, value, true);
		}

		// ---- coroutines ---------------------------------------------------------------------
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			if (routine == null) return c;
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { LogException(e); more = false; }
			if (!more) { c.done = true; return; }
			// Only WaitForSeconds delays the resume. Any other yielded value, including a
			// Coroutine or WaitForEndOfFrame, resumes after the next frame's Update. Unity instead
			// waits for the nested coroutine to end, or for the end of the current frame.
			c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : float.NegativeInfinity;
		}

		// ---- Instantiate --------------------------------------------------------------------
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = null;
			Build(() =>
			{
				copy = CloneTree(source, null, map);
				foreach (var pair in map.ToList())
					if (pair.Key is Component from) CopyFields(from, pair.Value, map);
				if (position.HasValue) copy.transform.position = position.Value;
				if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			});
			return original is GameObject ? copy : map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
			copy.tag = source.tag; copy.layer = source.layer;
			if (!source.activeSelf) copy.SetActive(false);
			map[source] = copy;
			if (parent != null) { copy.transform.parentRef = parent; parent.children.Add(copy.transform); }
			if (source.transform is RectTransform) Add(copy, typeof(RectTransform));
			map[source.transform] = copy.transform;
			foreach (Component c in source.components.Skip(1)) map[c] = Add(copy, c.GetType(), false);
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.IsNotSerialized || f.IsInitOnly) continue;
					else if (f.DeclaringType.Assembly == typeof(Engine).Assembly || Serialized(f)) f.SetValue(to, CopyValue(f.GetValue(from), map));
		}

		internal static bool Serialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized) return false;
			if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
			return SerializableType(f.FieldType);
		}

		static bool SerializableType(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return SerializableType(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return SerializableType(t.GetGenericArguments()[0]);
			// Any other type marked Serializable counts, Dictionary among them. Unity's serializer
			// does not store dictionaries, so Instantiate here copies such fields while Unity's
			// does not.
			return t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t) || t.Namespace == "UnityEngine" && t.IsValueType;
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			// A null field stays null in the copy. Unity's serializer has no null for fields of
			// its own Serializable classes and gives the clone a new default instance.
			if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum) return value;
			if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is Array a)
			{
				Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(CopyValue(item, map));
				return copy;
			}
			Type type = value.GetType();
			if (type.IsValueType || !type.IsSerializable || value is Delegate) return value;
			object clone = Activator.CreateInstance(type);
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsNotSerialized) f.SetValue(clone, CopyValue(f.GetValue(value), map));
			return clone;
		}
	}
}
