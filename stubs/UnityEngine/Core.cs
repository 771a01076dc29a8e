// Stand-in for the Unity engine (not Unity's code): time, saved prefs, application and screen
// settings, input, logging, resources and scenes, as plain values that the host and tests set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1f;
		public static float time;
		public static float realtimeSinceStartup;
		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			time += deltaTime;
			realtimeSinceStartup += dt;
		}
		internal static void Reset() { deltaTime = 0; fixedDeltaTime = 0.02f; timeScale = 1f; time = 0; realtimeSinceStartup = 0; }
	}

	/// <summary>Kept in memory for the life of the process.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string version = "1.0";
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static bool quitRequested;
		/// <summary>
		/// Only sets a flag the host can read; Unity's Quit closes the player.
		/// </summary>
		public static void Quit() { quitRequested = true; }
		internal static void Reset() { targetFrameRate = -1; version = "1.0"; systemLanguage = SystemLanguage.English; quitRequested = false; }
		[Obsolete] public static void LoadLevel(string name) { Engine.RequestLoad(Engine.SceneIndex(name)); }
		[Obsolete] public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		[Obsolete] public static AsyncOperation LoadLevelAsync(string name) { return LoadLevelAsync(Engine.SceneIndex(name)); }
		[Obsolete] public static AsyncOperation LoadLevelAsync(int index)
		{
			if (index < 0 || index >= Engine.Scenes.Count) throw new ArgumentException("Scene index " + index + " is not in the build list");
			Engine.pendingAsync = new AsyncOperation { scene = index };
			return Engine.pendingAsync;
		}
		[Obsolete] public static string loadedLevelName { get { return SceneManagement.SceneManager.GetActiveScene().name; } }
	}

	public class AsyncOperation
	{
		internal int scene;
		public bool isDone;
		public float progress;
	}

	public static class Screen
	{
		/// <summary>
		/// Plain fields, 1280 by 720 until set; Unity's width and height are read-only and report
		/// the real screen.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class QualitySettings
	{
		static int level;
		public static float shadowDistance = 150;
		public static int masterTextureLimit;
		/// <summary>
		/// Stores the index only; Unity's SetQualityLevel also applies that level's settings, such
		/// as shadow distance.
		/// </summary>
		public static void SetQualityLevel(int index) { level = index; }
		public static int GetQualityLevel() { return level; }
		[Obsolete] public static int currentLevel { get { return level; } }
		internal static void Reset() { level = 0; shadowDistance = 150; masterTextureLimit = 0; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { None = 0, Space = 32 }

	/// <summary>Reads what Engine holds: the host or a test sets touches, axes, tilt, keys and mouse.</summary>
	public static class Input
	{
		public static Touch[] touches { get { return Engine.Touches; } }
		public static float GetAxis(string axisName) { return Engine.Axes.TryGetValue(axisName, out float v) ? v : 0f; }
		/// <summary>
		/// Gives only -1, 0 or 1, the sign of GetAxis; Unity's raw value skips smoothing but can
		/// lie between these for an analog axis.
		/// </summary>
		public static float GetAxisRaw(string axisName) { return Math.Sign(GetAxis(axisName)); }
		public static Vector3 acceleration { get { return Engine.Acceleration; } }
		public static Vector3 mousePosition { get { return Engine.MousePosition; } }
		public static bool GetKeyDown(KeyCode key) { return Engine.KeysDown.Contains(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log.Add(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Engine.Log.Add("Error: " + message); }
		/// <summary>
		/// Draws nothing here; Unity draws these lines in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum SystemLanguage
	{
		Chinese, English, French, German, Italian, Japanese, Korean, Portuguese, Russian, Spanish,
		Turkish, Ukrainian, ChineseSimplified, ChineseTraditional, Unknown
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight }

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	/// <summary>
	/// Reads Resources/&lt;path&gt;.json beside the game assembly into a prefab: a new GameObject
	/// outside the scene holding one component of the asked type, its serialized fields filled.
	/// </summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = path + ":" + systemTypeInstance.FullName;
			if (loaded.TryGetValue(key, out Object cached) && cached) return cached;
			Assembly game = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "Assembly-CSharp");
			string dir = Path.GetDirectoryName(game != null ? game.Location : typeof(Resources).Assembly.Location);
			string file = Path.Combine(dir, "Resources", path + ".json");
			// Only component types load, and only from a JSON file; other asset types give null
			// here, while Unity's Resources.Load loads any asset type.
			if (!File.Exists(file) || !typeof(Component).IsAssignableFrom(systemTypeInstance)) return null;
			GameObject prefab = Engine.Prefab(new GameObject(path));
			Component c = prefab.AddComponent(systemTypeInstance);
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file))) Fill(c, doc.RootElement);
			loaded[key] = c;
			return c;
		}

		static void Fill(object target, JsonElement json)
		{
			foreach (JsonProperty p in json.EnumerateObject())
			{
				FieldInfo f = target.GetType().GetField(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (f == null || !Engine.Serialized(f)) continue;
				f.SetValue(target, Read(f.FieldType, p.Value));
			}
		}

		static object Read(Type type, JsonElement v)
		{
			if (type == typeof(string)) return v.GetString();
			if (type == typeof(bool)) return v.GetBoolean();
			if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt32());
			if (type.IsPrimitive) return Convert.ChangeType(v.GetDouble(), type);
			// References to other Unity objects stay null here; a Unity prefab keeps them.
			if (typeof(Object).IsAssignableFrom(type)) return null;
			if (type.IsArray)
			{
				JsonElement[] items = v.EnumerateArray().ToArray();
				Array a = Array.CreateInstance(type.GetElementType(), items.Length);
				for (int i = 0; i < items.Length; i++) a.SetValue(Read(type.GetElementType(), items[i]), i);
				return a;
			}
			if (typeof(IList).IsAssignableFrom(type))
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (JsonElement item in v.EnumerateArray()) list.Add(Read(type.GetGenericArguments()[0], item));
				return list;
			}
			object o = Activator.CreateInstance(type);
			Fill(o, v);
			return o;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		static Scene active = new Scene { name = "" };
		/// <summary>Raised after a load; the host creates the scene's objects here.</summary>
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static Scene GetActiveScene() { return active; }
		public static void LoadScene(string sceneName) { Engine.RequestLoad(Engine.SceneIndex(sceneName)); }
		public static void LoadScene(int sceneBuildIndex) { Engine.RequestLoad(sceneBuildIndex); }
		internal static void SetActive(int index) { active = new Scene { name = Engine.Scenes[index] }; }
		internal static void RaiseLoaded() { if (sceneLoaded != null) sceneLoaded(active, LoadSceneMode.Single); }
		internal static void Reset() { active = new Scene { name = "" }; sceneLoaded = null; }
	}
}
