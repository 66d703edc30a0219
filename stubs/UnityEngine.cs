// Stand-in for the Unity engine: the members the scripts and the start call, and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	}

	public struct Vector2 {
		public float x, y;
		public static Vector2 zero;
	}

	public struct Quaternion { }

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Random {
		public static int Range (int min, int max) => System.Random.Shared.Next (min, max);
	}

	public static class Application {
		public static void Quit () => Environment.Exit (0);
	}

	public static class Input {
		public static List<Touch> touches = new ();
		public static KeyCode? key;
		public static int touchCount => touches.Count;
		public static Touch GetTouch (int i) => touches [i];
		public static bool GetKeyDown (KeyCode k) => key == k;
	}

	public class Object {
		/// <summary>
		/// The clone gets a fresh Transform with scale 1, unlike Unity, which copies the scale.
		/// Each clone is also logged.
		/// </summary>
		public static GameObject Instantiate (GameObject original) => Instantiate (original, original.transform.position, default);
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var clone = new GameObject (original.name + "(Clone)");
			clone.transform.position = position;
			foreach (var c in original.components) {
				var copy = (Component) c.MemberwiseClone ();
				copy.gameObject = clone;
				clone.components.Add (copy);
			}
			Console.WriteLine ($"+ {clone.name} {position.x} {position.y}");
			return clone;
		}
		/// <summary>
		/// The object is removed at once, unlike Unity, which destroys it at the end of the frame.
		/// </summary>
		public static void Destroy (GameObject obj) => Engine.objects.Remove (obj);
		public static void DontDestroyOnLoad (GameObject obj) => obj.kept = true;
	}

	public class GameObject : Object {
		public string name;
		public Transform transform;
		internal List<Component> components = new ();
		internal bool kept;
		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		public static GameObject Find (string name) => Engine.objects.Find (g => g.name == name);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine (IEnumerator routine) => Engine.Step (routine, 0);
	}

	public class AudioSource : Component {
		public float volume = 1;
		/// <summary>
		/// Prints a line instead of playing sound.
		/// </summary>
		public void Play () => Console.WriteLine ("play " + gameObject.name);
	}

	public class Collider2D : Component { }

	public struct RaycastHit2D {
		public Collider2D collider;
		public Transform transform => collider.transform;
	}

	public static class Physics2D {
		/// <summary>
		/// The direction is ignored, unlike Unity, which casts along it.
		/// </summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) => new RaycastHit2D { collider = Engine.objects.Select (g => g.GetComponent<Collider2D> ()).FirstOrDefault (c => c != null && Math.Abs (c.transform.position.x - origin.x) <= 0.5f && Math.Abs (c.transform.position.y - origin.y) <= 0.5f) };
	}

	public class Camera {
		public static Camera main = new ();
		/// <summary>
		/// Returns the position unchanged, unlike Unity, which converts screen to world
		/// coordinates.
		/// </summary>
		public Vector2 ScreenToWorldPoint (Vector2 position) => position;
	}

	public static class Engine {
		public static List<GameObject> objects = new ();
		public static Action<int> Layout;
		internal static int? scene;
		static List<(IEnumerator routine, float wait)> routines = new ();

		internal static void Step (IEnumerator routine, float wait) {
			if (wait > 0 || routine.MoveNext ()) {
				routines.Add ((routine, wait > 0 ? wait : (routine.Current as WaitForSeconds)?.seconds ?? 0));
			}
		}

		/// <summary>
		/// Only non-public Start and Update are called here, unlike Unity, which also calls public
		/// ones.
		/// </summary>
		static void Call (object script, string name) => script.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (script, null);

		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			if (scene is int n) {
				scene = null;
				objects.RemoveAll (g => !g.kept);
				Layout (n);
			}
			var waiting = routines.ToArray ();
			routines.Clear ();
			foreach (var script in objects.ToArray ().SelectMany (g => g.components.OfType<MonoBehaviour> ())) {
				if (!script.started) {
					script.started = true;
					Call (script, "Start");
				}
				Call (script, "Update");
			}
			foreach (var (routine, wait) in waiting) Step (routine, wait - deltaTime);
			Input.touches.Clear ();
			Input.key = null;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (int scene) => Engine.scene = scene;
	}
}

namespace UnityEngine.UI { }

namespace UnityEngine.EventSystems {
	public class PointerEventData { }
	public interface IPointerEnterHandler { }
	public interface IPointerExitHandler { }
	public interface IPointerUpHandler { }
}
