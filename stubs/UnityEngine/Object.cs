// Stand-in of the Unity engine (the engine is not rebuilt): its objects, components and sound,
// with only the members the game's scripts call. It prints what a player would see or hear.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object exists) {
			return exists != null && !exists.destroyed;
		}

		public static void DontDestroyOnLoad (Object target) {
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		public static void DestroyImmediate (Object obj) {
			((GameObject)obj).Destroy ();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject> ();
		internal bool kept;
		GameObject parent;
		bool active;
		List<Component> components = new List<Component> ();

		public GameObject (string name, GameObject parent = null, bool active = true) {
			this.name = name;
			this.parent = parent;
			this.active = active;
			all.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy { get { return active && !destroyed && (parent == null || parent.activeInHierarchy); } }

		public void SetActive (bool value) {
			if (active == value) return;
			active = value;
			Console.WriteLine (name + (value ? " shown" : " hidden"));
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this, name = name };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return GetComponents<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		public static GameObject Find (string name) {
			return all.FirstOrDefault (found => found.name == name && found.activeInHierarchy);
		}

		// What DontDestroyOnLoad marks keeps what lies under it.
		internal bool Kept { get { return kept || parent != null && parent.Kept; } }

		internal void Destroy () {
			if (destroyed) return;
			destroyed = true;
			all.Remove (this);
			foreach (Component component in components) {
				component.destroyed = true;
				// Calls OnDestroy on every script, even one whose object was never active, while
				// Unity calls it only on objects that have been active.
				if (component is MonoBehaviour behaviour) Engine.Call (behaviour, "OnDestroy");
			}
			foreach (GameObject child in all.Where (child => child.parent == this).ToArray ()) child.Destroy ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public virtual bool enabled { get { return on; } set { on = value; } }

		internal bool Running { get { return on && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>
		/// Stays true until Stop in this stub; in Unity it turns false once a clip that does not
		/// loop has played to its end.
		/// </summary>
		public bool isPlaying { get; private set; }

		// A disabled source is silent.
		public override bool enabled { get { return base.enabled; } set { base.enabled = value; if (!value) Stop (); } }

		public void Play () {
			if (!Running) return;
			isPlaying = true;
			Console.WriteLine (name + " plays " + clip.name);
		}

		public void Stop () {
			if (isPlaying) Console.WriteLine (name + " stops " + clip.name);
			isPlaying = false;
		}
	}
}
