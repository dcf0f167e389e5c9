// Stands in for Unity's engine: Application, Time, Debug, PlayerPrefs, Screen, Input and the attributes and enums scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, WindowsEditor, Android }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isLoadingLevel { get { return Host.pendingLevels.Count > 0; } }
		/// <summary>
		/// Always Android in this stub, unlike Unity, which reports the platform the player
		/// actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string persistentDataPath { get { return Host.PersistentDataPath; } }
		/// <summary>
		/// Fixed at a local network in this stub; Unity reports the device's current connection.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static int targetFrameRate { get; set; } = -1;

		public static void LoadLevel(string name) { Host.pendingLevels.Enqueue(new KeyValuePair<string, bool>(name, false)); }
		public static void LoadLevelAdditive(string name) { Host.pendingLevels.Enqueue(new KeyValuePair<string, bool>(name, true)); }
		/// <summary>
		/// Only logs here; Unity opens the address in the device's browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); Host.QuitRequested = true; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Out.WriteLine(message); }
	}

	// Kept in a file in persistentDataPath: one "key<TAB>kind<TAB>value" a line.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		internal static string loadedFrom;

		static string FilePath { get { return Path.Combine(Host.PersistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Prefs
		{
			get {
				if (loadedFrom != FilePath) {
					loadedFrom = FilePath;
					prefs.Clear();
					if (File.Exists(FilePath))
						foreach (string[] p in File.ReadAllLines(FilePath).Select(l => l.Split(new[] { '\t' }, 3)).Where(p => p.Length == 3))
							prefs[p[0]] = p[1] == "i" ? (object)int.Parse(p[2]) : p[2];
				}
				return prefs;
			}
		}

		static void Save()
		{
			Directory.CreateDirectory(Host.PersistentDataPath);
			File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + "\t" + (p.Value is int ? "i" : "s") + "\t" + p.Value));
		}

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static int GetInt(string key) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static string GetString(string key) { return Prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { Prefs[key] = value; Save(); }
		/// <summary>
		/// Line breaks become spaces so the entry stays on one line of the file; Unity keeps the
		/// string as given.
		/// </summary>
		public static void SetString(string key, string value) { Prefs[key] = value.Replace("\n", " "); Save(); }
		public static void DeleteAll() { Prefs.Clear(); Save(); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }
	}

	public enum KeyCode { None, A, C, D, E, J, K, L, Q, S, W, Z, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; internal set; }
		public TouchPhase phase { get; internal set; }
		public Vector2 position { get; internal set; }
	}

	// No device: nothing is touched; a key is released only by the player's `key` command.
	public static class Input
	{
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { return new Touch(); }
		public static float GetAxisRaw(string axisName) { return 0f; }
		public static bool GetButton(string buttonName) { return false; }
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyUp(KeyCode key) { return key != KeyCode.None && key == KeyUp; }
		public static KeyCode KeyUp;   // the device key released this frame (the player's `key` command)
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
