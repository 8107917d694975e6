// A plain stand-in for the Unity engine, which does not run here: only the members that the
// scripts and the engine's part (example/Program.cs) use. Not the engine itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine {
	public class GameObject {
		static List<GameObject> made = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string name;
		public string tag;

		public GameObject(string name) {
			this.name = name;
			made.Add(this);
		}

		// The newest, so that each new scene finds its own.
		public static GameObject FindGameObjectWithTag(string tag) {
			return made.FindLast(g => g.tag == tag);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName) {
			foreach (Component component in components) {
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public string name => gameObject.name;
	}

	public class MonoBehaviour : Component {
		public static void print(object message) {
			Console.WriteLine(message);
		}

		// Runs to the first yield at once, then goes on once its WaitForSeconds has passed.
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) {
				float seconds = (routine.Current as WaitForSeconds)?.seconds ?? 0;
				Task.Delay(TimeSpan.FromSeconds(seconds)).ContinueWith(t => StartCoroutine(routine));
			}
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public enum KeyCode { R }

	public static class Input {
		// The keys that went down in this frame, set by the engine's side.
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) {
			return keysDown.Contains(key);
		}
	}

	public class Texture { }
	public class AudioClip { }
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
