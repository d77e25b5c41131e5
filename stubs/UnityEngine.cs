// Stand-in for the Unity engine: a plain in-memory scene with only the members the scripts and the example host call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Transform parent;
		public Transform FindChild (string name) {
			return GameObject.scene.Find (g => g.transform.parent == this && g.name == name)?.transform;
		}
	}

	public class GameObject {
		public static List<GameObject> scene = new List<GameObject> ();
		public string name;
		public Transform transform;
		List<Component> parts = new List<Component> ();
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}
		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			parts.Add (c);
			return c;
		}
		public T GetComponent<T> () where T : Component {
			return parts.OfType<T> ().FirstOrDefault ();
		}
		public void SendMessage (string method) {
			foreach (Component c in parts) {
				// A method no component defines is skipped silently, unlike Unity, which logs an
				// error when no receiver is found.
				c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, null);
			}
		}
		public static GameObject Find (string name) {
			return scene.Find (g => g.name == name);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in this static dictionary for the process, unlike Unity, which keeps
		/// PlayerPrefs on disk between sessions.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key, int defaultValue) {
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}
		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
	}

	public static class Random {
		static System.Random rng = new System.Random ();
		public static int Range (int min, int max) {
			return rng.Next (min, max);
		}
	}

	public static class Application {
		public static int loadedLevel { get; private set; }
		public static bool quitting;
		public static void LoadLevel (int index) {
			GameObject.scene.Clear ();
			loadedLevel = index;
		}
		public static void Quit () {
			quitting = true;
		}
	}

	public static class Input {
		public static string down;
		public static bool GetKeyDown (string name) {
			return name == down;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Slider : Component {
		public float value;
	}
}
