// Stand-in for the Unity engine: it renders and plays nothing, it prints a line for each thing it would show or play.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class Texture : Object {}
	public class AudioClip : Object {}
	public class GUIStyle {}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public struct Vector3 {}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	public class Transform {
		public Vector3 position;
	}

	public class GameObject : Object {
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
		}

		public Component AddComponent (Type type) {
			// Unity runs Awake on the new component at once; this calls nothing.
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		// Calls the method, public or private, on each component that has it, as the engine calls Start and OnGUI.
		public void SendMessage (string methodName) {
			foreach (Component component in components.ToArray ()) {
				// A message that no component has is dropped silently here; Unity by default logs
				// an error.
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null) method.Invoke (component, null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.components.OfType<AudioSource> ().FirstOrDefault (); } }
	}

	public class MonoBehaviour : Component {
		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;
		public float minDistance;

		public void Play () {
			PlayOneShot (clip, 1);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Console.WriteLine ("play " + clip.name + " at volume " + volume * volumeScale);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Screen {
		/// <summary>
		/// These are fixed values here; in Unity they give the real screen size.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	public static class GUI {
		public static GUISkin skin;
		// Where the player clicked, in screen pixels from the top left; the host sets it, a button takes it.
		public static (float x, float y)? click;

		public static void DrawTexture (Rect position, Texture image) {
			Console.WriteLine ("draw " + image.name + " " + position);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			// Text and style are ignored here; Unity draws both.
			Console.WriteLine ("button " + position);
			if (click == null) return false;
			(float x, float y) = click.Value;
			if (x < position.x || y < position.y || x >= position.x + position.width || y >= position.y + position.height) return false;
			click = null;
			return true;
		}
	}

	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		// Read back from the file at first use, so prefs a player left are seen.
		static Dictionary<string, string> Values {
			get {
				if (values == null) values = (File.Exists (file) ? File.ReadAllLines (file) : new string[0]).Select (line => line.Split ('=', 2)).Where (pair => pair.Length == 2).ToDictionary (pair => pair[0], pair => pair[1]);
				return values;
			}
		}

		public static float GetFloat (string key) {
			string value;
			return Values.TryGetValue (key, out value) ? float.Parse (value, System.Globalization.CultureInfo.InvariantCulture) : 0;
		}

		public static void SetString (string key, string value) {
			Values[key] = value;
		}

		public static void Save () {
			File.WriteAllLines (file, Values.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application {
		public static int loadedLevel;

		public static void LoadLevel (int index) {
			Console.WriteLine ("load scene " + index);
			// The scene changes at once here and all objects are kept; Unity loads it in the next
			// frame and destroys the old scene's objects.
			loadedLevel = index;
		}
	}
}
