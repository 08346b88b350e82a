// Stand-in for Unity's engine (UnityEngine): only the types and members the game's scripts call,
// behaving as the scripts expect. The Unity player's own part, running frames and delivering input,
// is the driver in Player.cs. Unity itself is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Removes a component or a whole game object at the end of the current frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Player.DestroyLater(obj);
		}

		/// <summary>Keeps the object's game object across level loads.</summary>
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject gameObject = obj as GameObject ?? (obj as Component)?.gameObject;
			if (gameObject != null) gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept, destroyed;

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public void SetActive(bool value) { active = value; }

		/// <summary>An active object of that name, else null: an inactive one is not found.</summary>
		public static GameObject Find(string name)
		{
			return Player.objects.FirstOrDefault(o => o.active && o.name == name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>(true))
				if (GetComponent(required.type) == null) AddComponent(required.type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		internal Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		/// <summary>Calls the method, whatever its visibility, on each of the object's MonoBehaviours;
		/// one that returns IEnumerator runs as a coroutine.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				if (!behaviour.destroyed) Player.Call(behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool destroyed;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	/// <summary>No parenting here: position and localPosition are the same vector.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider { }

	public class Rigidbody : Component { }

	public class Animator : Behaviour { }

	public class Camera : Behaviour
	{
		public float aspect = (float)Screen.width / Screen.height;
		public float orthographicSize = 5f;

		/// <summary>The object tagged MainCamera that has a camera, else null.</summary>
		public static Camera main
		{
			get
			{
				return Player.objects.Where(o => o.active && o.tag == "MainCamera")
					.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
			}
		}

		/// <summary>A plain orthographic mapping: the screen's centre is the camera's position.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			return new Vector3(transform.position.x + (point.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect,
				transform.position.y + (point.y / Screen.height - 0.5f) * 2f * orthographicSize, point.z);
		}
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f, 1f);
		public int sortingOrder;
		public Vector2 size;
	}

	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0f) { }
		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	/// <summary>Yielded by a coroutine: it resumes once that much frame time has passed.</summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight }

	public enum KeyCode { None, Escape }

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static bool fullScreen = true;
		public static ScreenOrientation orientation;
	}

	public static class Time
	{
		public static float time { get { return Player.frame * deltaTime; } }
		public static float deltaTime { get { return 1f / 60f; } }
	}

	/// <summary>Set by the host through the driver.</summary>
	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static KeyCode held;
		public static bool GetKey(KeyCode key) { return key != KeyCode.None && key == held; }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		/// <summary>At the end of the frame every object not kept is destroyed and the host builds
		/// the level.</summary>
		public static void LoadLevel(int index) { Player.pendingLevel = index; }

		public static void Quit() { Player.QuitRequested = true; }
	}
}
