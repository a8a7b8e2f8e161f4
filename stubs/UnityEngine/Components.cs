// Stand-in of the Unity engine (UnityEngine): physics bodies, colliders, joints, audio, cameras, lights,
// renderers, assets, animation, GUI and UI components. Rigidbody integrates its own motion; the rest
// hold their values and record what was played.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126
	}
	public enum LightShadows { None = 0, Hard = 1, Soft = 2 }
	public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }
	public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4 }

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f, drag, angularDrag = 0.05f;
		public bool useGravity = true, isKinematic;
		public RigidbodyConstraints constraints;
		Vector3 force, torque;

		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
		public void AddForce(Vector3 f, ForceMode mode)
		{
			if (isKinematic) return;
			switch (mode)
			{
				case ForceMode.Force: force += f / mass; break;
				case ForceMode.Acceleration: force += f; break;
				case ForceMode.Impulse: velocity += f / mass; break;
				default: velocity += f; break;
			}
		}
		public void AddRelativeForce(Vector3 f) { AddForce(transform.rotation * f, ForceMode.Force); }
		public void AddRelativeForce(Vector3 f, ForceMode mode) { AddForce(transform.rotation * f, mode); }
		public void AddTorque(Vector3 t) { AddTorque(t, ForceMode.Force); }
		public void AddTorque(Vector3 t, ForceMode mode)
		{
			if (isKinematic) return;
			if (mode == ForceMode.Force || mode == ForceMode.Acceleration) torque += mode == ForceMode.Force ? t / mass : t;
			else angularVelocity += mode == ForceMode.Impulse ? t / mass : t;
		}
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }

		// One physics step: forces, gravity, drag, constraints, then the body moves.
		internal void Step(float dt)
		{
			if (isKinematic) { force = torque = Vector3.zero; return; }
			velocity += force * dt;
			if (useGravity) velocity += Physics.gravity * dt;
			angularVelocity += torque * dt;
			force = torque = Vector3.zero;
			velocity *= Mathf.Clamp01(1f - drag * dt);
			angularVelocity *= Mathf.Clamp01(1f - angularDrag * dt);
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
			if ((constraints & RigidbodyConstraints.FreezeRotationX) != 0) angularVelocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezeRotationY) != 0) angularVelocity.y = 0;
			if ((constraints & RigidbodyConstraints.FreezeRotationZ) != 0) angularVelocity.z = 0;
			// Step only moves the body. It checks no colliders, so the body passes through
			// anything, unlike Unity's physics, which stops it at colliders and reports contacts.
			transform.position = transform.position + velocity * dt;
			if (angularVelocity.sqrMagnitude > 0)
				transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity.normalized) * transform.rotation;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1f, gravityScale = 1f, angularVelocity;
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;
	}
	public class BoxCollider : Collider { }
	public class Collider2D : Behaviour { public bool isTrigger; }
	public class BoxCollider2D : Collider2D { }
	public class Collision2D
	{
		public GameObject gameObject;
		public Collider2D collider;
		public Transform transform { get { return gameObject.transform; } }
	}
	public class Joint2D : Behaviour { public Rigidbody2D connectedBody; }
	public class AnchoredJoint2D : Joint2D { }
	public class HingeJoint2D : AnchoredJoint2D { }
	public class SpringJoint2D : AnchoredJoint2D { }

	public class AudioClip : Object { }
	public class AudioBehaviour : Behaviour { }
	public class AudioSource : AudioBehaviour
	{
		public AudioClip clip;
		/// <summary>
		/// Both values are stored as given. Unity clamps volume to 0 to 1 and pitch to -3 to 3.
		/// </summary>
		public float pitch = 1f, volume = 1f;
		public bool loop;
		public bool isPlaying { get; private set; }
		// What was played through this source, in order (Play records the clip, PlayOneShot its argument).
		public readonly List<AudioClip> played = new List<AudioClip>();
		/// <summary>
		/// isPlaying stays true until Stop, even for a clip that does not loop. In Unity it turns
		/// false when such a clip ends.
		/// </summary>
		public void Play() { isPlaying = true; played.Add(clip); }
		public void PlayOneShot(AudioClip c) { played.Add(c); }
		public void Stop() { isPlaying = false; }
	}
	public class AudioListener : AudioBehaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, orthographicSize = 5f;
		public bool orthographic;
		public float aspect { get { return (float)Screen.width / Screen.height; } }
	}
	public class Light : Behaviour
	{
		public Color color = Color.white;
		public LightShadows shadows;
		public LightShadowResolution shadowResolution;
	}
	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class Shader : Object
	{
		/// <summary>
		/// Always true here. In Unity it is false where the graphics card cannot run the shader.
		/// </summary>
		public bool isSupported { get { return true; } }
	}
	public class Texture : Object
	{
		public int width, height;
	}
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
		/// <summary>
		/// Both ReadPixels overloads and Apply do nothing, so the texture never gets the screen's
		/// pixels, as Unity's ReadPixels would copy.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
		public void Apply() { }
	}
	public class Sprite : Object { }
	public class Mesh : Object { }
	public class Material : Object
	{
		public Color color = Color.white;
		public Shader shader;
		public Texture mainTexture;
		public Material(Shader shader) { this.shader = shader; }
		internal Material() { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mats = { null };
		public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
		/// <summary>
		/// material and sharedMaterial give the same object here. In Unity, reading material makes
		/// a copy for this renderer and leaves sharedMaterial untouched.
		/// </summary>
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return (Material[])mats.Clone(); } set { mats = (Material[])value.Clone(); } }
		public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1f, time;
	}
	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// An unknown name makes and keeps a new state here. In Unity the indexer returns
				// null for a clip the component does not have.
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }
	}
	public class Animator : Behaviour
	{
		// The states played, as "hash/layer/normalizedTime".
		public readonly List<string> played = new List<string>();
		public void Play(int stateNameHash, int layer, float normalizedTime) { played.Add(stateNameHash + "/" + layer + "/" + normalizedTime); }
	}

	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}
	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}
	public static class GUI
	{
		// The last label drawn, for the host to read.
		public static string lastLabel;
		public static void Label(Rect position, string text) { lastLabel = text; }
		public static void Label(Rect position, string text, GUIStyle style) { lastLabel = text; }
	}
}

namespace UnityEngine.Rendering
{
	public enum LightShadowResolution { FromQualitySettings = -1, Low = 0, Medium = 1, High = 2, VeryHigh = 3 }
}

namespace UnityEngine.UI
{
	public class Graphic : EventSystems.UIBehaviour
	{
		public Color color = Color.white;
	}
	public class MaskableGraphic : Graphic { }
	public class Text : MaskableGraphic
	{
		public string text = "";
		public int fontSize = 14;
	}
	public class Image : MaskableGraphic
	{
		public Sprite sprite;
	}
	public class RawImage : MaskableGraphic
	{
		public Texture texture;
	}
	public class Selectable : EventSystems.UIBehaviour
	{
		public bool interactable = true;
	}
	public class Button : Selectable { }
	public class Toggle : Selectable
	{
		public bool isOn;
	}
	public class InputField : Selectable
	{
		public string text = "";
	}
	public class Slider : Selectable
	{
		public float minValue, maxValue = 1f;
		float current;
		public float value { get { return current; } set { current = Mathf.Clamp(value, minValue, maxValue); } }
	}
}
