// Stand-in of the Unity engine (the engine is not rebuilt): the frame loop, scene loading, input,
// time, saved preferences and the application, with the members the game's scripts call and
// what a host needs to run them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static Action[] scenes = { };
		public static bool quit;
		internal static int pendingLevel = -1;

		// Starts afresh: empties the scene, rereads the saved preferences and loads scene 0.
		public static void Boot (params Action[] levels) {
			foreach (GameObject left in GameObject.all.ToArray ()) left.Destroy ();
			PlayerPrefs.values = null;
			scenes = levels;
			quit = false;
			Time.timeScale = 1;
			Load (0);
			Step ();
		}

		// The key is down for the next frame.
		public static void Press (KeyCode key) {
			Input.down.Add (key);
		}

		// Runs a frame, and more while a frame ends with a level loaded.
		public static void Step () {
			while (Frame ()) ;
		}

		static bool Frame () {
			MonoBehaviour[] behaviours = GameObject.all.SelectMany (found => found.GetComponents<MonoBehaviour> ()).ToArray ();
			foreach (MonoBehaviour behaviour in behaviours.Where (behaviour => !behaviour.started)) {
				if (!behaviour.Running) continue;
				behaviour.started = true;
				Call (behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.Running) Call (behaviour, "Update");
			}
			Input.down.Clear ();
			if (pendingLevel < 0) return false;
			Load (pendingLevel);
			return true;
		}

		static void Load (int level) {
			pendingLevel = -1;
			foreach (GameObject left in GameObject.all.ToArray ()) {
				if (!left.Kept) left.Destroy ();
			}
			int first = GameObject.all.Count;
			scenes[level] ();
			Console.WriteLine ("level " + level + " loaded");
			foreach (GameObject entered in GameObject.all.Skip (first).ToArray ()) {
				foreach (MonoBehaviour behaviour in entered.GetComponents<MonoBehaviour> ()) {
					if (behaviour) Call (behaviour, "Awake");
				}
			}
		}

		// Lifecycle methods are private in the scripts, so they are found by name.
		internal static void Call (MonoBehaviour behaviour, string method) {
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
			behaviour.GetType ().GetMethod (method, flags)?.Invoke (behaviour, null);
		}
	}

	public static class Application
	{
		// Takes effect at the end of the frame.
		public static void LoadLevel (int index) {
			Engine.pendingLevel = index;
		}

		public static float GetStreamProgressForLevel (int levelIndex) {
			return levelIndex < Engine.scenes.Length ? 1f : 0f;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
		}

		public static void Quit () {
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) {
			return down.Contains (key);
		}
	}

	// Ints kept in a key=value text file in the working directory: read at first use, written by Save.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		internal static Dictionary<string, int> values;

		static Dictionary<string, int> Saved () {
			return values ??= File.Exists (file)
				? File.ReadLines (file).Where (line => line.Contains ('=')).Select (line => line.Split ('=')).ToDictionary (pair => pair[0], pair => int.Parse (pair[1]))
				: new Dictionary<string, int> ();
		}

		public static int GetInt (string key) {
			return Saved ().GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			Saved ()[key] = value;
		}

		public static void Save () {
			File.WriteAllLines (file, Saved ().Select (pair => pair.Key + "=" + pair.Value));
		}
	}
}
