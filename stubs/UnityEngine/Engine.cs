// Stand-in of the Unity engine (UnityEngine): the player loop, messages, coroutines, invokes, destroy,
// Instantiate, scenes and Resources; Engine is the host's part (what the Unity editor and player do).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	/// <summary>
	/// isDone is fixed at true in this stub, so anything waiting on an operation goes on at once;
	/// in Unity it stays false until the operation has finished.
	/// </summary>
	public class AsyncOperation : YieldInstruction { public bool isDone { get { return true; } } }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal double resumeAt;
		internal int resumeFrame;
		internal bool done;
	}

	// The host's part: the example program and the tests drive the engine through this class alone.
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> allComponents = new List<Component>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<int, KeyValuePair<string, Action>> builders = new Dictionary<int, KeyValuePair<string, Action>>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
		internal static int deferAwake;
		internal static bool makingPrefab;
		static int pendingScene = -1;
		internal static double time, fixedAccumulator;
		internal static float frameDelta;
		internal static bool inFixedStep;
		internal static int frameCount;
		internal static Scene activeScene;

		internal class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double at;
			internal float repeat;
		}

		// What messages threw (and messages sent to no receiver), as Unity logs them.
		public static readonly List<string> Errors = new List<string>();
		// Every line Debug.Log*, Application.OpenURL and the like wrote.
		public static readonly List<string> Logs = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static bool QuitRequested;
		public static bool LogToConsole = true;
		public static float FrameTime = 1f / 60f;
		public static readonly List<Touch> Touches = new List<Touch>();
		public static Vector3 Acceleration;
		public static int ScreenWidth = 1920, ScreenHeight = 1080;

		// Forgets the whole world: objects, prefabs, scene builders, resources, saved prefs, time, input, logs.
		public static void Reset()
		{
			objects.Clear();
			allComponents.Clear();
			coroutines.Clear();
			invokes.Clear();
			destroys.Clear();
			builders.Clear();
			resources.Clear();
			Errors.Clear();
			Logs.Clear();
			OpenedUrls.Clear();
			Touches.Clear();
			Acceleration = Vector3.zero;
			QuitRequested = false;
			deferAwake = 0;
			makingPrefab = false;
			pendingScene = -1;
			time = fixedAccumulator = 0;
			frameDelta = 0;
			FrameTime = 1f / 60f;
			ScreenWidth = 1920;
			ScreenHeight = 1080;
			frameCount = 0;
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.02f;
			activeScene = new Scene(0, "", true);
			PlayerPrefs.DeleteAll();
			Input.Clear();
			AudioListener.volume = 1f;
			AudioListener.pause = false;
			RenderSettings.skybox = null;
			Social.Reset();
			Random.InitState(0);
		}

		// Builds a scene in place of the loaded one: objects made inside get Awake after the build.
		public static void BuildScene(Action build, int buildIndex = 0, string name = null)
		{
			Load(buildIndex, name ?? "scene" + buildIndex, build);
		}
		public static void RegisterScene(int buildIndex, Action build, string name = null)
		{
			builders[buildIndex] = new KeyValuePair<string, Action>(name ?? "scene" + buildIndex, build);
		}
		// Loads a registered scene at once, as the player does at its start.
		public static void LoadScene(int buildIndex)
		{
			KeyValuePair<string, Action> b;
			builders.TryGetValue(buildIndex, out b);
			Load(buildIndex, b.Key ?? "scene" + buildIndex, b.Value);
		}
		internal static void RequestScene(int buildIndex) { pendingScene = buildIndex; }

		// An object kept out of the scene (not found, no messages) that is only cloned; optionally served by Resources.Load(path).
		public static GameObject Prefab(Func<GameObject> make, string resourcePath = null)
		{
			bool was = makingPrefab;
			makingPrefab = true;
			GameObject go;
			try { go = make(); }
			finally { makingPrefab = was; }
			if (resourcePath != null) resources[resourcePath] = go;
			return go;
		}
		public static void RegisterResource(string path, Object asset) { resources[path] = asset; }

		public static void Press(KeyCode key) { Input.Press(key); }
		public static void Release(KeyCode key) { Input.Release(key); }

		// Runs frames for the given seconds of real time.
		public static void Run(float seconds)
		{
			int n = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
			for (int i = 0; i < n; i++) Frame();
		}
		public static void Frames(int n)
		{
			for (int i = 0; i < n; i++) Frame();
		}

		// One frame of the player loop.
		public static void Frame()
		{
			frameCount++;
			// Nothing caps the frame's delta here, so a long FrameTime runs every fixed step it
			// covers; Unity limits the delta to Time.maximumDeltaTime.
			frameDelta = FrameTime * Time.timeScale;
			time += frameDelta;
			RunStarts();
			fixedAccumulator += frameDelta;
			while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6 && Time.fixedDeltaTime > 0)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				inFixedStep = true;
				try
				{
					CallAll("FixedUpdate");
					foreach (Component c in allComponents.ToArray())
						if (c is Rigidbody rb && !rb.destroyed && rb.owner.Live) rb.Step(Time.fixedDeltaTime);
				}
				finally { inFixedStep = false; }
				RunStarts();
			}
			CallAll("Update");
			RunInvokes();
			RunCoroutines();
			CallAll("LateUpdate");
			EndOfFrame();
			Input.EndFrame();
		}

		static void EndOfFrame()
		{
			foreach (var d in destroys.ToArray())
				if (d.Value <= time + 1e-6)
				{
					destroys.Remove(d);
					DestroyNow(d.Key);
				}
			if (pendingScene >= 0)
			{
				int i = pendingScene;
				pendingScene = -1;
				LoadScene(i);
			}
		}

		static void Load(int buildIndex, string name, Action build)
		{
			Scene old = activeScene;
			foreach (GameObject go in objects.ToArray())
				if (go.InScene && go.transform.parent == null) DestroyNow(go);
			destroys.Clear();
			activeScene = new Scene(buildIndex, name, true);
			deferAwake++;
			try { if (build != null) build(); }
			finally { deferAwake--; }
			AwakePending();
			SceneManager.RaiseLoaded(old, activeScene);
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		// Awake (then OnEnable) for every component of a live object that has not had it yet.
		internal static void AwakePending()
		{
			if (deferAwake > 0) return;
			foreach (Component c in allComponents.ToArray())
			{
				if (c.awoken || c.destroyed || !c.owner.Live) continue;
				c.awoken = true;
				if (c is MonoBehaviour)
				{
					Call(c, "Awake");
					if (((Behaviour)c).enabled && !c.destroyed && c.owner.Live) Call(c, "OnEnable");
				}
			}
		}

		internal static void CollectLive(GameObject go, List<KeyValuePair<Component, bool>> into)
		{
			foreach (Component c in go.components) into.Add(new KeyValuePair<Component, bool>(c, c.owner.Live));
			foreach (Transform child in go.transform.children) CollectLive(child.owner, into);
		}
		internal static void ActivationChanged(List<KeyValuePair<Component, bool>> before)
		{
			foreach (var p in before)
			{
				Component c = p.Key;
				if (c.destroyed || !c.awoken || !(c is MonoBehaviour mb) || !mb.enabled) continue;
				bool now = c.owner.Live;
				if (p.Value && !now) Call(c, "OnDisable");
				else if (!p.Value && now) Call(c, "OnEnable");
			}
			AwakePending();
		}

		static void RunStarts()
		{
			foreach (Component c in allComponents.ToArray())
			{
				if (c.started || !c.awoken || !(c is MonoBehaviour mb) || !mb.isActiveAndEnabled) continue;
				c.started = true;
				Call(c, "Start");
			}
		}

		static void CallAll(string message)
		{
			foreach (Component c in allComponents.ToArray())
				if (c.started && c is MonoBehaviour mb && mb.isActiveAndEnabled) Call(c, message);
		}

		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			string key = type.FullName + ":" + name + ":" + parameters;
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethodDefinition) { found = m; break; }
			methodCache[key] = found;
			return found;
		}

		// Calls a message on one component if it has it; an IEnumerator result is started as a coroutine.
		internal static bool Call(Component c, string message, object[] args = null)
		{
			MethodInfo m = FindMethod(c.GetType(), message, args == null ? 0 : args.Length);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(c, args);
				if (result is IEnumerator e) StartCoroutine((MonoBehaviour)c, e);
			}
			catch (TargetInvocationException ex) { LogException(ex.InnerException ?? ex); }
			catch (ArgumentException ex) { LogException(ex); }
			return true;
		}

		internal static void LogException(Exception ex)
		{
			Errors.Add(ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace);
			Debug.Write("Exception: " + ex);
		}

		internal static void Send(GameObject go, string message, object value, bool hasValue, SendMessageOptions options)
		{
			go.Check();
			if (!go.activeInHierarchy) return;
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				if (c.destroyed || !(c is MonoBehaviour)) continue;
				if (hasValue && FindMethod(c.GetType(), message, 1) != null) received |= Call(c, message, new[] { value });
				else received |= Call(c, message);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				string text = "SendMessage " + message + " has no receiver!";
				Errors.Add(text);
				Debug.Write(text);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			try
			{
				while (co.stack.Count > 0)
				{
					IEnumerator e = co.stack.Peek();
					if (!e.MoveNext()) { co.stack.Pop(); continue; }
					object y = e.Current;
					if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
					// A yielded Coroutine does not wait here for that coroutine to end, as it does
					// in Unity; like null and every other value except WaitForSeconds and a nested
					// IEnumerator, it resumes on the next frame.
					co.resumeAt = y is WaitForSeconds w ? time + w.seconds : 0;
					co.resumeFrame = frameCount + 1;
					return;
				}
			}
			catch (Exception ex) { LogException(ex); }
			co.done = true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || co.owner.destroyed || !co.owner.owner.Live) { co.done = true; coroutines.Remove(co); continue; }
				if (frameCount >= co.resumeFrame && time >= co.resumeAt - 1e-5) Step(co);
				if (co.done) coroutines.Remove(co);
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			invokes.Add(new Invocation { owner = owner, method = method, at = time + delay, repeat = repeat });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (!i.owner.owner.Live || time < i.at - 1e-5) continue;
				if (i.repeat > 0) i.at += i.repeat;
				else invokes.Remove(i);
				Call(i.owner, i.method);
			}
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if ((object)obj == null) return;
			destroys.Add(new KeyValuePair<Object, double>(obj, time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.owner);
				foreach (Component c in go.components.ToArray())
				{
					if (c.awoken && c is MonoBehaviour mb && mb.enabled && go.Live) Call(c, "OnDisable");
					if (c.awoken && c is MonoBehaviour) Call(c, "OnDestroy");
				}
				Transform t = go.transform;
				if (t.parentTransform != null) t.parentTransform.children.Remove(t);
				foreach (Component c in go.components) { c.destroyed = true; allComponents.Remove(c); }
				go.destroyed = true;
				objects.Remove(go);
			}
			else if (obj is Component comp)
			{
				// Destroying a Transform is ignored without a word in this stub; Unity also
				// refuses it but logs an error.
				if (comp is Transform) return;
				// Only OnDisable runs when a component is destroyed on its own; Unity also sends
				// OnDestroy to a MonoBehaviour removed this way.
				if (comp.awoken && comp is MonoBehaviour mb && mb.enabled && comp.owner.Live) Call(comp, "OnDisable");
				comp.owner.components.Remove(comp);
				allComponents.Remove(comp);
				comp.destroyed = true;
			}
			else obj.destroyed = true;
		}

		// Instantiate: clones a game object with its children and components; serialized fields are
		// copied, and references into the cloned hierarchy point at the clone's parts.
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			if ((object)original == null || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
			if (!(original is GameObject src))
			{
				if (original is Component) return ((GameObject)Clone(((Component)original).gameObject, position, rotation, parent)).GetComponent(original.GetType());
				var copy = (Object)Activator.CreateInstance(original.GetType(), true);
				// Objects that are neither game objects nor components get every instance field
				// copied, private and non-serialized ones included; Unity's Instantiate copies
				// only serialized data.
				CopyFields(original, copy, original.GetType(), typeof(Object), new Dictionary<object, object>(), true);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<object, object>();
			bool was = makingPrefab;
			makingPrefab = false;
			deferAwake++;
			GameObject clone;
			try
			{
				clone = CloneTree(src, map);
				foreach (var pair in map)
					if (pair.Key is Component from && !(from is Transform))
						CopyFields(from, pair.Value, from.GetType(), from is MonoBehaviour ? typeof(MonoBehaviour) : typeof(Behaviour), map, !(from is MonoBehaviour));
				clone.name = src.name + "(Clone)";
				if (parent != null) clone.transform.SetParent(parent, false);
				if (position.HasValue) clone.transform.position = position.Value;
				if (rotation.HasValue) clone.transform.rotation = rotation.Value;
			}
			finally { deferAwake--; makingPrefab = was; }
			AwakePending();
			return clone;
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
		{
			var go = new GameObject(src.name, src.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			go.tag = src.tag;
			go.layer = src.layer;
			go.activeSelfValue = src.activeSelfValue;
			map[src] = go;
			Transform st = src.transform, gt = go.transform;
			map[st] = gt;
			gt.localPosition = st.localPosition;
			gt.localRotation = st.localRotation;
			gt.localScale = st.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(copy);
				map[c] = copy;
			}
			foreach (Transform child in st.children)
			{
				GameObject cc = CloneTree(child.owner, map);
				cc.transform.parentTransform = gt;
				gt.children.Add(cc.transform);
			}
			return go;
		}

		static void CopyFields(object from, object to, Type type, Type stop, Dictionary<object, object> map, bool all)
		{
			for (Type t = type; t != null && t != stop && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!all && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (f.IsNotSerialized && !all) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			object mapped;
			if (value is Object) return map.TryGetValue(value, out mapped) ? mapped : value;
			Type t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || value is string || t.IsValueType) return value;
			if (value is Array a)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && t.IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(t);
				foreach (object o in list) copy.Add(Remap(o, map));
				return copy;
			}
			if (t.IsSerializable && !(value is Delegate))
			{
				object copy = Activator.CreateInstance(t, true);
				CopyFields(value, copy, t, typeof(object), map, false);
				return copy;
			}
			return value;
		}
	}
}
