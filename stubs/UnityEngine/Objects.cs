// Stand-in of the Unity engine (UnityEngine): objects, game objects, components, behaviours and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public enum HideFlags { None = 0, HideAndDontSave = 61 }
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	/// <summary>
	/// The type is ignored, and AddComponent never adds the required components, unlike Unity,
	/// which adds them along with the component that asks for them.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	public class Object
	{
		internal bool destroyed;
		string objectName = "";
		public HideFlags hideFlags;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		/// <summary>
		/// The id is the runtime hash code, so two live objects can share an id, unlike Unity,
		/// whose instance ids are unique while the objects exist.
		/// </summary>
		public int GetInstanceID() { return GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj) { Engine.ScheduleDestroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.ScheduleDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		public static Object Instantiate(Object original) { return Engine.Clone(original, null, null, null); }
		public static Object Instantiate(Object original, Transform parent) { return Engine.Clone(original, null, null, parent); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, position, rotation, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Engine.Clone(original, position, rotation, parent); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null, null, null); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Engine.Clone(original, null, null, parent); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Engine.Clone(original, position, rotation, null); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true, isPrefab;
		string tagValue = "Untagged";
		/// <summary>
		/// Any number is accepted, unlike Unity, which only allows layers 0 to 31.
		/// </summary>
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, new Type[0]) { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			isPrefab = Engine.makingPrefab;
			Engine.Register(this);
			Engine.deferAwake++;
			try
			{
				Attach(Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform());
				foreach (Type t in components)
					if (t != typeof(Transform) && t != typeof(RectTransform)) AddComponent(t);
			}
			finally { Engine.deferAwake--; }
			Engine.AwakePending();
		}

		internal GameObject Check()
		{
			if (destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
			return this;
		}
		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
			Engine.allComponents.Add(c);
		}
		internal bool InScene { get { return !destroyed && !isPrefab; } }
		internal bool Live { get { return InScene && activeInHierarchy; } }

		public Transform transform { get { return (Transform)Check().components[0]; } }
		public GameObject gameObject { get { return Check(); } }
		/// <summary>
		/// Any string is stored as the tag, unlike Unity, which throws when the tag is not defined
		/// in its tag list.
		/// </summary>
		public string tag { get { return tagValue; } set { tagValue = value; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get
			{
				if (!activeSelfValue) return false;
				Transform p = ((Transform)components[0]).parentTransform;
				return p == null || p.owner.activeInHierarchy;
			}
		}
		[Obsolete] public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			Check();
			if (value == activeSelfValue) return;
			var before = new List<KeyValuePair<Component, bool>>();
			Engine.CollectLive(this, before);
			activeSelfValue = value;
			Engine.ActivationChanged(before);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Check();
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			Engine.AwakePending();
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in Check().components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (Component c in Check().components)
				if (!c.destroyed && c is T t) list.Add(t);
			return list.ToArray();
		}
		// This object's components of type T and those of its active descendants.
		public T[] GetComponentsInChildren<T>()
		{
			var list = new List<T>(GetComponents<T>());
			foreach (Transform child in transform.children)
				if (child.gameObject.activeSelf) list.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return list.ToArray();
		}

		public void SendMessage(string methodName) { Engine.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { Engine.Send(this, methodName, null, false, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Engine.Send(this, methodName, value, true, options); }

		/// <summary>
		/// Only whole names are compared, so a name holding '/' finds nothing, unlike Unity, which
		/// reads such a name as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects.ToArray())
				if (go.Live && go.name == name) return go;
			return null;
		}
		/// <summary>
		/// An unknown tag gives an empty array here, unlike Unity, which throws for a tag that is
		/// not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var list = new List<GameObject>();
			foreach (GameObject go in Engine.objects.ToArray())
				if (go.Live && go.tag == tag) list.Add(go);
			return list.ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken, started;

		public GameObject gameObject
		{
			get
			{
				if (destroyed) throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
				return owner;
			}
		}
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }
	}

	public class Behaviour : Component
	{
		bool enabledValue = true;
		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (value == enabledValue) return;
				enabledValue = value;
				if (awoken && !destroyed && owner.Live) Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled { get { return enabledValue && !destroyed && owner.Live; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
		/// <summary>
		/// Only direct children are searched, by whole name, unlike Unity, which also accepts a
		/// path such as "a/b" and walks down through the children.
		/// </summary>
		public Transform Find(string childName)
		{
			foreach (Transform c in children) if (c.owner.name == childName) return c;
			return null;
		}

		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			gameObject.Check();
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
		}
		static float Div(float a, float b) { return b == 0 ? a : a / b; }

		public Vector3 lossyScale
		{
			get
			{
				Vector3 ps = parentTransform == null ? Vector3.one : parentTransform.lossyScale;
				return Vector3.Scale(ps, localScale);
			}
		}
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentTransform == null ? local : parentTransform.TransformPoint(local);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(localRotation) * (local - localPosition);
			return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
		}

		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	/// <summary>
	/// Has none of Unity's anchor, pivot and size members. If added later with AddComponent, it
	/// becomes a second transform, whereas Unity puts it in place of the Transform.
	/// </summary>
	public class RectTransform : Transform { }
}
