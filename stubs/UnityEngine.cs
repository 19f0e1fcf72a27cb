// Stand-in for the Unity engine: only what is called, printing what a player would see.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class MonoBehaviour {
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class GameObject {
		static Dictionary<string, GameObject> scene = new();
		List<MonoBehaviour> components = new();
		public bool activeSelf = true;
		public GameObject(string name) => scene[name] = this;
		/// <summary>
		/// A name never created throws KeyNotFoundException here, unlike Unity, which returns null.
		/// </summary>
		public static GameObject Find(string name) => scene[name];
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		/// <summary>
		/// With no matching component this throws, unlike Unity, which returns null.
		/// </summary>
		public T GetComponent<T>() => components.OfType<T>().First();
		public void SetActive(bool value) => activeSelf = value;
		public Animation animation = new();
	}

	public class Sprite {
	}

	public class AudioSource : MonoBehaviour {
		public bool mute;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class Animation {
		public void Play(string clip) => Console.WriteLine("Animation " + clip);
	}

	public static class Application {
		public static void OpenURL(string url) => Console.WriteLine("Open " + url);
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		/// <summary>
		/// Memory only here; Unity saves prefs to disk.
		/// </summary>
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public class LocalUser {
		public void Authenticate(Action<bool> callback) => callback(Environment.GetEnvironmentVariable("SIGN_IN") != "refused");
	}

	public static class Social {
		public static LocalUser localUser = new();
		public static void ShowLeaderboardUI() => Console.WriteLine("Leaderboard");
		public static void ShowAchievementsUI() => Console.WriteLine("Achievements");
	}
}

namespace UnityEngine.UI {
	public class Image : MonoBehaviour {
		public Sprite sprite;
	}
}

namespace UnityEngine.SceneManagement {
}
