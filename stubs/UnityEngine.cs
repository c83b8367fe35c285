// Stand-in for the Unity engine, which is not run here: the members the scripts call, and the
// player's frame (Awake, Start, Update and SendMessage reach private methods by reflection).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Only a flag is set, at once, and Player checks it on GameObjects alone, so a destroyed
		/// Component keeps getting Update. Unity removes a destroyed component at the end of the
		/// frame.
		/// </summary>
		public static void Destroy (Object obj) {
			obj.destroyed = true;
		}

		/// <summary>
		/// The copy is active and starts on the next frame.
		/// </summary>
		public static GameObject Instantiate (GameObject original) {
			// The copy is always active and gets Awake on the next Player.Frame. In Unity a clone
			// keeps the original's active state, and an active clone gets Awake inside
			// Instantiate.
			GameObject copy = new GameObject (original.name);
			foreach (Component component in original.components) {
				Component clone = (Component)component.MemberwiseClone ();
				clone.gameObject = copy;
				clone.awoken = clone.started = false;
				copy.components.Add (clone);
			}
			return copy;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			scene.Add (this);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		internal T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ()) {
				component.Call (methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, started;

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName, object value = null) {
			gameObject.SendMessage (methodName, value);
		}

		internal void Call (string methodName, object value = null) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class MonoBehaviour : Component {
	}

	/// <summary>
	/// The host's side of the player: it loads a scene by making objects, then runs frames.
	/// </summary>
	internal static class Player {
		internal static void Clear () {
			GameObject.scene.Clear ();
			Time.time = 0;
		}

		internal static IEnumerable<Component> Live () {
			return GameObject.scene.Where (o => o.activeSelf && !o.destroyed).SelectMany (o => o.components).ToList ();
		}

		internal static void Frame (float seconds) {
			List<Component> starting = Live ().Where (c => !c.started).ToList ();
			foreach (Component component in starting.Where (c => !c.awoken)) {
				component.awoken = true;
				component.Call ("Awake");
			}
			foreach (Component component in starting) {
				component.started = true;
				component.Call ("Start");
			}
			Time.time += seconds;
			foreach (Component component in Live ().Where (c => c.started)) {
				if (component.gameObject.activeSelf && !component.gameObject.destroyed) {
					component.Call ("Update");
				}
			}
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Texture2D : Object {
		internal Color[] pixels;
		public int width, height;

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public void SetPixel (int x, int y, Color color) {
			pixels [y * width + x] = color;
		}

		/// <summary>
		/// Rows run from the bottom up, as in Unity.
		/// </summary>
		public void SetPixels (int x, int y, int blockWidth, int blockHeight, Color[] colors) {
			for (int row = 0; row < blockHeight; row++) {
				Array.Copy (colors, row * blockWidth, pixels, (y + row) * width + x, blockWidth);
			}
		}

		/// <summary>
		/// Unity uploads the pixels to the GPU here; the stand-in has none.
		/// </summary>
		public void Apply () {
		}

		public byte[] EncodeToPNG () {
			byte[] rgba = new byte[pixels.Length * 4];
			for (int i = 0; i < pixels.Length; i++) {
				Color color = pixels [(height - 1 - i / width) * width + i % width];
				float[] channels = { color.r, color.g, color.b, color.a };
				for (int c = 0; c < 4; c++) {
					rgba [i * 4 + c] = (byte)Math.Round (Math.Clamp (channels [c], 0, 1) * 255);
				}
			}
			MemoryStream png = new MemoryStream ();
			new ImageWriter ().WritePng (rgba, width, height, ColorComponents.RedGreenBlueAlpha, png);
			return png.ToArray ();
		}
	}

	/// <summary>
	/// These are plain settable fields, as are Time.time and persistentDataPath; in Unity all of
	/// these are read-only.
	/// </summary>
	public static class Screen {
		public static int width, height;
	}

	public static class Time {
		public static float time;
	}

	public static class Input {
		internal static bool mouseHeld;
		public static Vector3 mousePosition;

		public static bool GetMouseButton (int button) {
			return button == 0 && mouseHeld;
		}
	}

	public static class Application {
		public static string persistentDataPath;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
