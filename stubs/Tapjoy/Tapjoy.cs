// Stand-in of the Tapjoy SDK types that src/TapjoyUnity uses: the runtime callbacks base class, the Android binding (there is no Android here) and the SDK's hold on Unity's scene system.
using System;
using TapjoyUnity.Internal.UnityCompat;

namespace TapjoyUnity
{
	/// <summary>Base of the game's Tapjoy callbacks; the SDK asks it for the Fyber user id.</summary>
	public class TapjoyRuntimeCallbacks
	{
		public virtual string GetFyberUserId()
		{
			return null;
		}
	}
}

namespace TapjoyUnity.Internal
{
	/// <summary>The Android binding. There is no Android here: Install only records that it was called.</summary>
	public static class ApiBindingAndroid
	{
		public static bool Installed;

		public static void Install()
		{
			Installed = true;
		}
	}

	/// <summary>
	/// What the SDK gets from Unity: the functions TapjoyUnityInit assigns and the scene events it
	/// forwards. Each event keeps what it was given.
	/// </summary>
	public static class UnityDependency
	{
		public static Func<int> sceneCount;
		public static Func<SceneCompat> GetActiveScene;
		public static Func<int, SceneCompat> GetSceneAt;
		public static Func<object, string> ToJson;

		public static SceneCompat PreviousActiveScene;
		public static SceneCompat ActiveScene;
		public static SceneCompat LastLoaded;
		public static SceneCompat LastUnloaded;

		public static void OnActiveSceneChanged(SceneCompat oldScene, SceneCompat newScene)
		{
			PreviousActiveScene = oldScene;
			ActiveScene = newScene;
		}

		public static void OnSceneLoaded(SceneCompat scene, int loadMode)
		{
			LastLoaded = scene;
		}

		public static void OnSceneUnloaded(SceneCompat scene)
		{
			LastUnloaded = scene;
		}

		/// <summary>
		/// Forgets the scenes kept from the events. The four functions and ApiBindingAndroid.Installed
		/// stay: TapjoyUnityInit sets them only once per process.
		/// </summary>
		public static void Reset()
		{
			PreviousActiveScene = null;
			ActiveScene = null;
			LastLoaded = null;
			LastUnloaded = null;
		}
	}
}

namespace TapjoyUnity.Internal.UnityCompat
{
	/// <summary>A scene's values, copied when it was wrapped.</summary>
	public class SceneCompat
	{
		public SceneCompat(object scene, bool isValid, int buildIndex, string name, string path)
		{
			Scene = scene;
			IsValid = isValid;
			BuildIndex = buildIndex;
			Name = name;
			Path = path;
		}

		public object Scene { get; }
		public bool IsValid { get; }
		public int BuildIndex { get; }
		public string Name { get; }
		public string Path { get; }
	}
}
