// Stand-in for the Unity engine: only the members that MenuFunctions and the start call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public bool active = true;
		public GameObject(string name) { this.name = name; }
		public void SetActive(bool value) { active = value; }
	}

	public class Sprite {
		public string name;
	}

	public class MonoBehaviour {
		// calls the named method, private ones too, as the engine does
		public void SendMessage(string methodName) {
			// A method that is not found is skipped silently here, whereas Unity by default logs
			// an error.
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
		}
		public void Invoke(string methodName, float time) {
			// Runs the call on a thread-pool task after real time and ignores Time.timeScale,
			// while Unity calls it on the main thread in scaled time.
			Task.Delay((int)(time * 1000)).ContinueWith(_ => SendMessage(methodName));
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static KeyCode keyDown; // set by the host each frame
		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
	}

	public static class Screen { public static int sleepTimeout; }
	public static class SleepTimeout { public const int NeverSleep = -1; }
	public static class Time { public static float timeScale = 1; }
	public static class AudioListener { public static bool pause; }

	// keeps its values in PlayerPrefs.txt in the working folder, one KEY=value a line
	public static class PlayerPrefs {
		static Dictionary<string, int> values = File.Exists("PlayerPrefs.txt")
			? File.ReadLines("PlayerPrefs.txt").Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new();
		public static int GetInt(string key, int defaultValue) {
			return values.TryGetValue(key, out int value) ? value : defaultValue;
		}
		public static void SetInt(string key, int value) {
			values[key] = value;
			File.WriteAllLines("PlayerPrefs.txt", values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application {
		public static bool isPlaying = true;
		public static void LoadLevel(string name) { Console.WriteLine("LoadLevel " + name); }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit() {
			Console.WriteLine("Quit");
			isPlaying = false;
		}
	}
}

namespace UnityEngine.UI {
	public class Image { public Sprite sprite; }
}
