// Stand-in for the Unity engine: only the members the game's scripts call, on a clock that the host moves on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		public static void DontDestroyOnLoad(Object target) {}
	}

	public class GameObject : Object {
		static List<GameObject> all = new();
		List<Component> components = new();
		public bool activeSelf = true;

		public GameObject(string name) { this.name = name; all.Add(this); }

		// The newest of that name: a scene built again stands in for the last.
		public static GameObject Find(string name) { return all.FindLast(o => o.name == name); }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake");
			return component;
		}

		/// <summary>
		/// Calls the method on every component and silently skips any that lack it; Unity targets
		/// only MonoBehaviours and by default logs an error when no component receives the message.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component component in components.ToArray()) Call(component, methodName);
		}

		internal static void Call(object target, string methodName) {
			target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class Transform : Component {}

	public class MonoBehaviour : Component {
		public void Invoke(string methodName, float time) { Time.At(time, () => GameObject.Call(this, methodName)); }

		public void StartCoroutine(IEnumerator routine) {
			// Every yield must be a WaitForSeconds or the cast throws; Unity also accepts null and
			// other yield instructions.
			if (routine.MoveNext()) Time.At(((WaitForSeconds)routine.Current).seconds, () => StartCoroutine(routine));
		}
	}

	public class WaitForSeconds(float seconds) {
		public float seconds = seconds;
	}

	public static class Time {
		public static float time;
		static List<Tuple<float, Action>> due = new();

		internal static void At(float delay, Action action) { due.Add(Tuple.Create(time + delay, action)); }

		public static void Advance(float seconds) {
			float end = time + seconds;
			Tuple<float, Action> next;
			while ((next = due.Where(d => d.Item1 <= end).OrderBy(d => d.Item1).FirstOrDefault()) != null) {
				due.Remove(next);
				time = next.Item1;
				next.Item2();
			}
			time = end;
		}
	}

	public class AudioClip : Object {}

	public class AudioSource : Component {
		public float volume = 1;
		public AudioClip clip;
		public bool loop;
		public void Play() { Console.WriteLine("Music: " + clip.name); }
		public void PlayOneShot(AudioClip sound) { Console.WriteLine("Sound: " + sound.name); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept only in memory, unlike Unity, which saves prefs to disk.
		/// </summary>
		static Dictionary<string, object> prefs = new();
		public static float GetFloat(string key) { return prefs.GetValueOrDefault(key) is float value ? value : 0; }
		public static int GetInt(string key) { return prefs.GetValueOrDefault(key) is int value ? value : 0; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Mathf {
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Application {
		public static string loadedLevelName;
		public static void OpenURL(string url) { Console.WriteLine("Open: " + url); }
		/// <summary>
		/// Only records and prints the name, whereas Unity loads that scene.
		/// </summary>
		public static void LoadLevel(string name) { Console.WriteLine("Scene: " + (loadedLevelName = name)); }
	}

	// No sign-in service here: signing in fails.
	public static class Social {
		public static LocalUser localUser = new();
		public static void ShowLeaderboardUI() { Console.WriteLine("Leaderboard"); }
		public static void ShowAchievementsUI() { Console.WriteLine("Achievements"); }
	}

	public class LocalUser {
		public bool authenticated;
		public void Authenticate(Action<bool> callback) { callback(false); }
	}

	// No Java behind these: each call is written, and returns the object it was made on.
	public class AndroidJavaObject(string className) {
		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(className + "." + fieldName); }
		public void Call(string methodName, params object[] args) { Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")"); }
		public T Call<T>(string methodName, params object[] args) { Call(methodName, args); return (T)(object)this; }
		public override string ToString() { return className; }
	}

	public class AndroidJavaClass(string className) : AndroidJavaObject(className) {}
}
