// Stand-in for the Unity engine, which this machine lacks and no registry serves. It holds only the
// types and members the game's scripts call, plus the least a host needs to build a scene in code
// and step frames (Engine). No renderer, no sound, no physics simulation: the host sends contacts.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Q = System.Numerics.Quaternion;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
	}
	public struct Color { public static Color red => new Color(); }
	public struct Ray {
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}
	public struct RaycastHit { public Collider collider; }
	public enum KeyCode { Escape }
	public enum RuntimePlatform { LinuxPlayer, Android }
	public class Texture { }
	public class AudioClip { }
	public class Material { public Texture mainTexture; }
	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public class Collision {
		public Collider collider;
		public Collision (Collider collider) { this.collider = collider; }
	}

	public static class Debug {
		public static void Log (object message) => System.Console.WriteLine(message);
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt (string key, int value) => ints[key] = value;
	}
	public static class Time { public static float deltaTime, timeScale = 1; }
	public static class Application {
		public static int loadedLevel;
		public static RuntimePlatform platform;
		public static void LoadLevel (int index) => loadedLevel = index;
	}
	/// The host sets these for one frame; Engine.Frame clears the press and the release at its end.
	public static class Input {
		public static Vector3 mousePosition;
		public static bool buttonDown;
		public static KeyCode? keyUp;
		public static bool GetMouseButtonDown (int button) => button == 0 && buttonDown;
		public static bool GetKeyUp (KeyCode key) => keyUp == key;
	}

	public class Object {
		public static void Destroy (GameObject obj) => Engine.objects.Remove(obj);
	}
	public class GameObject : Object {
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public List<Component> components = new List<Component>();
		public Transform transform;
		public GameObject (string name) { this.name = name; transform = AddComponent<Transform>(); Engine.objects.Add(this); }
		public Camera camera => GetComponent<Camera>();
		public Renderer renderer => GetComponent<Renderer>();
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public static GameObject Find (string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);
		public static GameObject FindWithTag (string tag) => Engine.objects.Find(o => o.activeSelf && o.tag == tag);
	}
	public class Component : Object {
		public GameObject gameObject;
		public string name => gameObject.name;
		public string tag => gameObject.tag;
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}
	public class Behaviour : Component { public bool enabled = true; }
	public class Transform : Component {
		public Vector3 position;
		Q rotation = Q.Identity;
		// Turns about the object's own axes, z then x then y, in degrees.
		public void Rotate (float x, float y, float z) {
			const float rad = System.MathF.PI / 180;
			rotation *= Q.CreateFromYawPitchRoll(y * rad, x * rad, z * rad);
		}
		public Vector3 TransformDirection (Vector3 d) {
			System.Numerics.Vector3 v = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(d.x, d.y, d.z), rotation);
			return new Vector3(v.X, v.Y, v.Z);
		}
	}
	/// An axis-aligned box of this size around its object's position.
	public class Collider : Behaviour { public Vector3 size = new Vector3(1, 1, 1); }
	public class BoxCollider : Collider { }
	public class Camera : Behaviour {
		public static Camera main => GameObject.FindWithTag("MainCamera").camera;
		public Ray ScreenPointToRay (Vector3 point) => new Ray(point, transform.TransformDirection(Vector3.forward));
	}
	public class Renderer : Component { public Material material = new Material(); }
	public class Rigidbody : Component { public bool isKinematic; }
	public class TextMesh : Component { public string text; }
	/// Plays nothing: it records what it was asked to play.
	public class AudioSource : Behaviour {
		public int plays;
		public bool isPlaying;
		public AudioClip oneShot;
		public void Play () { plays++; isPlaying = true; }
		public void PlayOneShot (AudioClip clip) => oneShot = clip;
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hit) => Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity);
		/// Hits the nearest enabled collider of an active object within the distance; a collider that
		/// holds the origin is not hit.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) {
			hit = new RaycastHit();
			foreach (GameObject o in Engine.objects) {
				Collider c = o.GetComponent<Collider>();
				if (!o.activeSelf || c == null || !c.enabled) continue;
				float t = Enter(origin, direction, o.transform.position, c.size);
				if (t >= 0 && t <= distance) { distance = t; hit.collider = c; }
			}
			return hit.collider != null;
		}
		static float Enter (Vector3 origin, Vector3 direction, Vector3 centre, Vector3 size) {
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] p = { centre.x, centre.y, centre.z }, s = { size.x, size.y, size.z };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float lo = p[i] - s[i] / 2, hi = p[i] + s[i] / 2;
				if (d[i] == 0) {
					if (o[i] < lo || o[i] > hi) return -1;
					continue;
				}
				float a = (lo - o[i]) / d[i], b = (hi - o[i]) / d[i];
				near = System.Math.Max(near, System.Math.Min(a, b));
				far = System.Math.Min(far, System.Math.Max(a, b));
			}
			return near <= far && near >= 0 ? near : -1;
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		/// Runs the named method up to its first yield now, and on as each WaitForSeconds ends.
		public void StartCoroutine (string methodName, object value = null) {
			Resume((IEnumerator)Engine.Call(this, methodName, value));
		}
		internal void Resume (IEnumerator routine) {
			if (routine.MoveNext())
				Engine.routines.Add((this, routine, Engine.clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}

	/// The host's part: the scene's objects, and a frame step that runs the scripts as the engine does.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour owner, IEnumerator routine, float until)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		/// Scaled seconds since the scene was built; WaitForSeconds counts this clock.
		internal static float clock;

		public static void Clear () {
			objects.Clear();
			routines.Clear();
			clock = 0;
			Time.timeScale = 1;
		}
		/// Starts new scripts, updates the enabled scripts of active objects, then resumes the
		/// coroutines whose waits have ended.
		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			var due = routines.ToArray();
			foreach (MonoBehaviour b in Scripts())
				if (!b.started) { b.started = true; Call(b, "Start", null); }
			foreach (MonoBehaviour b in Scripts()) Call(b, "Update", null);
			foreach (var r in due)
				if (clock >= r.until) { routines.Remove(r); r.owner.Resume(r.routine); }
			Input.buttonDown = false;
			Input.keyUp = null;
		}
		/// Presses the mouse at a screen point for the next frame, and sends OnMouseDown to what it hits.
		public static void Click (Vector3 at) {
			Input.mousePosition = at;
			Input.buttonDown = true;
			if (Physics.Raycast(Camera.main.ScreenPointToRay(at), out RaycastHit hit)) Send(hit.collider.gameObject, "OnMouseDown");
		}
		/// Sends a message, such as a contact, to the scripts of an object; a disabled collider makes no contact.
		public static void Send (GameObject target, string message, object value = null) {
			Collider c = value as Collider ?? (value as Collision)?.collider;
			if (c != null && !c.enabled) return;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList()) Call(b, message, value);
		}
		static List<MonoBehaviour> Scripts () =>
			objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		internal static object Call (MonoBehaviour b, string message, object value) {
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}
