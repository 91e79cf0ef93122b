// Stand-in for the Unity engine, which can't run here: only the part of its API that src/ calls, plus
// Host, the least of the host's part (build a GameObject with its components and inspector fields, the
// lifecycle calls, frames and time). It keeps Unity's rules where the scripts depend on them.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, enabled, started;
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(string methodName){
			IEnumerator body = (IEnumerator)GetType().GetMethod(methodName, Host.members).Invoke(this, null);
			Host.resume(new Coroutine { owner = this, methodName = methodName, body = body });
		}

		public void StopCoroutine(string methodName){
			Host.coroutines.RemoveAll(coroutine => coroutine.owner == this && coroutine.methodName == methodName);
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal string methodName;
		internal IEnumerator body;
		internal float wakeAt;
	}

	public class GameObject : Object {
		public bool activeSelf = true;
		private List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
		}

		internal void add(Component component){
			component.gameObject = this;
			components.Add(component);
			if (activeSelf) Host.enable(component);
		}

		/// <summary>Switching on wakes each component once (Awake) and enables it (OnEnable, then Start
		/// before the next frame) while it stays on; switching off disables those enabled.</summary>
		public void SetActive(bool value){
			if (activeSelf == value) return;
			activeSelf = value;
			foreach (Component component in components.ToArray()) {
				if (value) {
					Host.enable(component);
				} else if (component.enabled) {
					component.enabled = false;
					Host.call(component, "OnDisable");
				}
			}
		}
	}

	public class SerializeField : System.Attribute {
	}

	public class Sprite : Object {
	}

	public record struct Color(float r, float g, float b, float a) {
		public static Color red => new Color(1, 0, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
	}

	public static class Debug {
		public static void Log(object message){
			System.Console.WriteLine(message);
		}

		public static void LogError(object message){
			System.Console.WriteLine("Error: " + message);
		}
	}

	public static class Random {
		private static System.Random generator = new System.Random();

		public static int Range(int minInclusive, int maxExclusive){
			return generator.Next(minInclusive, maxExclusive);
		}
	}

	public static class Time {
		/// <summary>The length of the current frame.</summary>
		public static float unscaledDeltaTime;
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}

	/// <summary>The host's part: what Unity does around the scripts.</summary>
	public static class Host {
		internal const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		private static List<Component> starting = new List<Component>();
		private static float time;

		/// <summary>A new GameObject holding a T whose inspector fields are given as name, value pairs.</summary>
		public static T Create<T>(string name, params object[] fields) where T : Component, new() {
			return Add<T>(new GameObject(name), fields);
		}

		/// <summary>Adds a T to the GameObject, fills its inspector fields (name, value pairs), then wakes it
		/// if the GameObject is on.</summary>
		public static T Add<T>(GameObject gameObject, params object[] fields) where T : Component, new() {
			T component = new T();
			for (int i = 0; i < fields.Length; i += 2) {
				typeof(T).GetField((string)fields[i], members).SetValue(component, fields[i + 1]);
			}
			gameObject.add(component);
			return component;
		}

		/// <summary>One frame of the given length: the pending Start calls, then the coroutines that are due.</summary>
		public static void Frame(float deltaTime){
			foreach (Component component in starting.ToArray()) {
				if (component.gameObject.activeSelf) {
					starting.Remove(component);
					call(component, "Start");
				}
			}
			Time.unscaledDeltaTime = deltaTime;
			time += deltaTime;
			foreach (Coroutine coroutine in coroutines.ToArray()) {
				if (coroutines.Contains(coroutine) && time >= coroutine.wakeAt) resume(coroutine);
			}
		}

		/// <summary>Frames of a quarter second each, for that many seconds of play.</summary>
		public static void Play(float seconds){
			for (float played = 0; played < seconds; played += 0.25f) {
				Frame(0.25f);
			}
		}

		internal static void enable(Component component){
			if (!component.awoken) {
				component.awoken = true;
				call(component, "Awake");
			}
			if (!component.gameObject.activeSelf || component.enabled) return;
			component.enabled = true;
			call(component, "OnEnable");
			if (!component.started) {
				component.started = true;
				starting.Add(component);
			}
		}

		internal static void call(Component component, string methodName){
			component.GetType().GetMethod(methodName, members, System.Type.EmptyTypes)?.Invoke(component, null);
		}

		/// <summary>Runs the coroutine up to its next yield: null waits for the next frame, WaitForSeconds
		/// for that much game time.</summary>
		internal static void resume(Coroutine coroutine){
			coroutines.Remove(coroutine);
			if (!coroutine.body.MoveNext()) return;
			WaitForSeconds wait = coroutine.body.Current as WaitForSeconds;
			coroutine.wakeAt = wait == null ? time : time + wait.seconds;
			coroutines.Add(coroutine);
		}
	}
}

namespace UnityEngine.Events {

	public delegate void UnityAction();

	public class UnityEvent {
		private List<UnityAction> calls = new List<UnityAction>();

		public void AddListener(UnityAction call){
			calls.Add(call);
		}

		public void RemoveAllListeners(){
			calls.Clear();
		}

		public void Invoke(){
			foreach (UnityAction call in calls.ToArray()) call();
		}
	}
}

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text;
		public Color color;
	}

	public class Image : MonoBehaviour {
		public Sprite sprite;
	}

	public class Button : MonoBehaviour {
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}
}

namespace UnityEngine.EventSystems {

	public class PointerEventData {
	}

	public interface IPointerEnterHandler {
		void OnPointerEnter(PointerEventData eventData);
	}

	public interface IPointerExitHandler {
		void OnPointerExit(PointerEventData eventData);
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		/// <summary>The scene last asked for.</summary>
		public static string loadedScene;

		public static void LoadScene(string sceneName){
			loadedScene = sceneName;
			Debug.Log("Loading scene " + sceneName);
		}
	}
}
