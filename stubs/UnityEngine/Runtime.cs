// Stand-in of the Unity engine (UnityEngine): Time, Debug, PlayerPrefs, Input, Application, Screen,
// Resources, JsonUtility and the scene manager, each doing what the player does (in memory, no device).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		A = 97, D = 100, S = 115, W = 119,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
		LeftShift = 304, LeftControl = 306
	}
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public class Gyroscope
	{
		public bool enabled;
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get { return Engine.inFixedStep ? fixedDeltaTime : Engine.frameDelta; } }
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1f;
	}

	public static class Debug
	{
		internal static void Write(string line)
		{
			Engine.Logs.Add(line);
			if (Engine.LogToConsole) Console.WriteLine(line);
		}
		public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
		public static void LogWarning(object message) { Write("Warning: " + message); }
		public static void LogError(object message) { Write("Error: " + message); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for this process and are lost when it ends, unlike Unity,
		/// which saves them between runs.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return values.TryGetValue(key, out v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		static readonly Gyroscope gyroscope = new Gyroscope();

		internal static void Press(KeyCode key) { if (held.Add(key)) down.Add(key); }
		internal static void Release(KeyCode key) { held.Remove(key); }
		internal static void EndFrame() { down.Clear(); }
		internal static void Clear() { held.Clear(); EndFrame(); gyroscope.enabled = false; }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static int touchCount { get { return Engine.Touches.Count; } }
		public static Touch GetTouch(int index) { return Engine.Touches[index]; }
		public static Vector3 acceleration { get { return Engine.Acceleration; } }
		public static Gyroscope gyro { get { return gyroscope; } }
	}

	public static class Application
	{
		/// <summary>
		/// Always gives LinuxPlayer, whatever the machine, unlike Unity, which reports the platform
		/// it runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		[Obsolete] public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
		/// <summary>
		/// Only records the address and logs it; nothing is opened, unlike Unity.
		/// </summary>
		public static void OpenURL(string url)
		{
			Engine.OpenedUrls.Add(url);
			Debug.Write("OpenURL " + url);
		}
		/// <summary>
		/// Only sets a flag and logs; the program keeps running, unlike a Unity player, which
		/// closes.
		/// </summary>
		public static void Quit()
		{
			Engine.QuitRequested = true;
			Debug.Write("Application.Quit");
		}
	}

	public static class Screen
	{
		public static int width { get { return Engine.ScreenWidth; } }
		public static int height { get { return Engine.ScreenHeight; } }
	}

	public static class SystemInfo
	{
		public static bool supportsImageEffects { get { return true; } }
		// This machine's id: the hex of the SHA-1 of its name, the same on every run.
		public static string deviceUniqueIdentifier { get { return Convert.ToHexStringLower(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName))); } }
	}

	public static class Resources
	{
		public static Object Load(string path) { Object o; return Engine.resources.TryGetValue(path, out o) ? o : null; }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public static class JsonUtility
	{
		static readonly System.Text.Json.JsonSerializerOptions options = new System.Text.Json.JsonSerializerOptions { IncludeFields = true };
		/// <summary>
		/// Serializes public fields and public properties, but not private [SerializeField] fields,
		/// unlike Unity, which writes public and [SerializeField] fields and skips properties.
		/// </summary>
		public static string ToJson(object obj) { return obj == null ? "" : System.Text.Json.JsonSerializer.Serialize(obj, obj.GetType(), options); }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }

	public struct Scene
	{
		readonly int index;
		readonly string sceneName;
		readonly bool valid;
		internal Scene(int index, string name, bool valid) { this.index = index; sceneName = name; this.valid = valid; }
		public int buildIndex { get { return index; } }
		public string name { get { return sceneName; } }
		public string path { get { return valid ? "Assets/Scenes/" + sceneName + ".unity" : null; } }
		public bool isLoaded { get { return valid; } }
		public bool IsValid() { return valid; }
	}

	public static class SceneManager
	{
		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
		public static event UnityAction<Scene> sceneUnloaded;
		public static event UnityAction<Scene, Scene> activeSceneChanged;

		/// <summary>
		/// Always one scene, and only index 0 is valid in GetSceneAt, so a test cannot have scenes
		/// loaded side by side as in Unity.
		/// </summary>
		public static int sceneCount { get { return 1; } }
		public static Scene GetActiveScene() { return Engine.activeScene; }
		public static Scene GetSceneAt(int index)
		{
			if (index != 0) throw new ArgumentException("Index out of range");
			return Engine.activeScene;
		}
		// As in Unity, the load happens at the end of the frame.
		public static void LoadScene(int sceneBuildIndex) { Engine.RequestScene(sceneBuildIndex); }

		internal static void RaiseLoaded(Scene old, Scene now)
		{
			activeSceneChanged?.Invoke(old, now);
			sceneLoaded?.Invoke(now, LoadSceneMode.Single);
			if (old.IsValid()) sceneUnloaded?.Invoke(old);
		}
	}
}
