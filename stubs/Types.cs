// Stand-in for the Unity engine (Unity 4 API): its values, assets, built-in components and static
// services, with only the members the scripts and the other stand-ins call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public float magnitude {
			get { return (float)Math.Sqrt(x * x + y * y); }
		}

		public static Vector2 operator -(Vector2 a, Vector2 b) {
			return new Vector2(a.x - b.x, a.y - b.y);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z = 0) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object {
	}

	public class Texture2D : Object {
	}

	public class AudioClip : Object {
	}

	public class GUIStyle {
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer {
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component {
		public string text;
	}

	public class AudioSource : Component {
		public bool mute;
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;

		public bool isPlaying { get; private set; }

		/// <summary>
		/// Play only sets the flag, which then stays true; in Unity, isPlaying turns false once the
		/// clip ends.
		/// </summary>
		public void Play() {
			isPlaying = true;
		}
	}

	public class Camera : Component {
		public float orthographicSize = 5;
		public float fieldOfView = 60;
		public bool isOrthoGraphic;

		// The camera of the first object tagged "MainCamera".
		public static Camera main {
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c); }
		}
	}

	public enum KeyCode { Escape }

	public struct Touch {
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input {
		private static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		private static HashSet<KeyCode> down = new HashSet<KeyCode>();
		private static Touch[] touches = new Touch[0];

		public static int touchCount {
			get { return touches.Length; }
		}

		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key);
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		// The host's side: a key pressed now is down during the next frame only; touches stay held until set again.
		public static void PressKey(KeyCode key) {
			pressed.Add(key);
		}

		public static void SetTouches(params Touch[] held) {
			touches = held;
		}

		internal static void NextFrame() {
			down = pressed;
			pressed = new HashSet<KeyCode>();
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Screen {
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;

		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	// Keeps its values in memory for as long as the program runs.
	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static int GetInt(string key) {
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static void Save() {
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public static class GUI {
		/// <summary>
		/// Draws nothing and ignores position and style, unlike Unity; only the text is kept.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) {
			Engine.LastLabel = text;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Mathf {
		public static float Max(float a, float b) {
			return Math.Max(a, b);
		}

		/// <summary>
		/// Math.Clamp throws when min is above max, unlike Unity's Mathf.Clamp, which does not
		/// check.
		/// </summary>
		public static float Clamp(float value, float min, float max) {
			return Math.Clamp(value, min, max);
		}
	}
}
