// Stand-in for Unity's engine, not part of the game: just what the scripts in src/ call, and what a
// host needs to drive them (objects, scripts, frames, timers, clicks). No physics, rendering or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here; Unity also instantiates components and other
			// objects, which this cast rejects.
			var copy = ((GameObject)original).Copy (null, "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Wake ();
			return copy;
		}

		public static T[] FindObjectsOfType<T> () where T : Object
		{
			return GameObject.scene.Where (g => g.live).SelectMany (g => g.components.Prepend<Object> (g)).OfType<T> ().ToArray ();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		public Animation animation { get { return GetComponent<Animation> (); } }

		public GameObject (string name)
		{
			this.name = name;
			components.Add (transform = new Transform { gameObject = this });
			scene.Add (this);
		}

		internal bool live {
			get { return activeSelf && scene.Contains (this) && (transform.parent == null || transform.parent.gameObject.live); }
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			Wake ();
			return component;
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			Wake ();
		}

		public static GameObject Find (string name)
		{
			return scene.FirstOrDefault (g => g.live && g.name == name);
		}

		internal void Wake ()
		{
			if (!live)
				return;
			foreach (var script in components.OfType<MonoBehaviour> ().Where (s => !s.awake).ToList ()) {
				script.awake = true;
				script.Send ("Awake");
			}
			foreach (var child in transform.children.ToList ())
				child.gameObject.Wake ();
		}

		internal GameObject Copy (Transform parent, string suffix)
		{
			var copy = new GameObject (name + suffix) { activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			foreach (var component in components.Where (c => !(c is Transform))) {
				// A member-by-member copy keeps references into the copied tree pointing at the
				// originals; Unity remaps them to the clone.
				var clone = component.Clone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script)
					script.awake = script.started = false;
				copy.components.Add (clone);
			}
			foreach (var child in transform.children)
				child.gameObject.Copy (copy.transform, "");
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal Component Clone ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		public void Invoke (string methodName, float time)
		{
			Host.timers.Add ((Time.time + time, () => Send (methodName)));
		}

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				var wait = routine.Current as WaitForSeconds;
				Host.timers.Add ((Time.time + (wait == null ? 0 : wait.seconds), () => StartCoroutine (routine)));
			}
		}

		internal void Send (string message)
		{
			var method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, null);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }

		public Vector3 position {
			// Only the parent's position is added; Unity also applies the parent's rotation and
			// scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			// Angles add with no wrapping, so two turns of -3 read -6, where Unity reports
			// eulerAngles between 0 and 360.
			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (xAngle, yAngle, zAngle);
		}
	}

	public class Animation : Component
	{
		string playing;

		public void Play (string animation)
		{
			// Any name counts as playing until the next Play; in Unity, a clip must exist and a
			// non-looping one ends.
			playing = animation;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			Console.WriteLine ("PlayOneShot " + clip.name + " at volume " + volumeScale);
		}
	}

	public class AudioClip : Object { }

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>Held as Euler angles in degrees.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct RaycastHit { }

	public struct Ray { }

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		/// <summary>
		/// A writable field so a host can set the tilt; in Unity it is read-only.
		/// </summary>
		public static Vector3 acceleration;
	}

	public static class Random
	{
		static System.Random numbers = new System.Random ();

		public static Vector3 insideUnitSphere {
			get {
				Vector3 point;
				do
					point = new Vector3 ((float)numbers.NextDouble (), (float)numbers.NextDouble (), (float)numbers.NextDouble ()) * 2 - new Vector3 (1, 1, 1);
				while (point.x * point.x + point.y * point.y + point.z * point.z > 1);
				return point;
			}
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only; Unity saves the keys on the device.
		/// </summary>
		static Dictionary<string, object> keys = new Dictionary<string, object> ();

		public static void SetInt (string key, int value)
		{
			keys [key] = value;
		}

		public static void SetString (string key, string value)
		{
			keys [key] = value;
		}

		public static int GetInt (string key)
		{
			return keys.TryGetValue (key, out var value) && value is int number ? number : 0;
		}

		public static string GetString (string key)
		{
			return keys.TryGetValue (key, out var value) && value is string text ? text : "";
		}

		public static void DeleteAll ()
		{
			keys.Clear ();
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }

		public static void LoadLevel (int index)
		{
			// Empties the scene and timers at once and builds nothing; Unity loads the level's
			// objects.
			GameObject.scene.Clear ();
			Host.timers.Clear ();
			loadedLevel = index;
			Console.WriteLine ("LoadLevel " + index);
		}
	}

	public static class GUI
	{
		public static bool Button (Rect position, string text)
		{
			var click = Host.click;
			return click.HasValue && click.Value.x >= position.x && click.Value.x < position.x + position.width
				&& click.Value.y >= position.y && click.Value.y < position.y + position.height;
		}
	}

	/// <summary>The host's side: Unity's player loop (Frame) and a click at a screen point for GUI.Button.</summary>
	public static class Host
	{
		internal static List<(float due, Action run)> timers = new List<(float, Action)> ();
		internal static Vector3? click;

		public static void Click (float x, float y)
		{
			click = new Vector3 (x, y, 0);
		}

		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds;
			foreach (var script in Scripts ().Where (s => !s.started)) {
				script.started = true;
				script.Send ("Start");
			}
			foreach (var script in Scripts ())
				script.Send ("Update");
			foreach (var script in Scripts ())
				script.Send ("OnGUI");
			click = null;
			Time.time += seconds;
			foreach (var timer in timers.Where (t => t.due <= Time.time).ToList ())
				if (timers.Remove (timer))
					timer.run ();
		}

		static IEnumerable<MonoBehaviour> Scripts ()
		{
			return GameObject.scene.ToList ().SelectMany (g => g.components.OfType<MonoBehaviour> ().ToList ()).Where (s => s.gameObject.live);
		}
	}
}
