// A stand-in for the Unity engine, not the engine: only the members that the scripts in src/
// and the host (example/, tests/) call. It renders, plays and loads nothing; what a script draws
// or loads is kept in GUI.drawn and Application.loadedLevelName for the host to read, and the
// host sets the time, the screen and the mouse each frame, as the engine would.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		// The engine calls a script's Start, Update and OnGUI by name, private or not.
		public void SendMessage(string methodName)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		}
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) { this.name = name; }

		public void SetActive(bool value) { activeSelf = value; }
	}

	public class Texture2D
	{
		public string name;
		public readonly int width, height;

		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity => new Quaternion { w = 1 };
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Matrix4x4
	{
		float[] m; // row by row

		public float this[int row, int column] => m[row * 4 + column];

		// Translation * rotation * scale: the rotation's columns scaled, the position in the last column.
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			float x = q.x, y = q.y, z = q.z, w = q.w;
			return new Matrix4x4 { m = new[] {
				(1 - 2 * (y * y + z * z)) * s.x, 2 * (x * y - z * w) * s.y, 2 * (x * z + y * w) * s.z, pos.x,
				2 * (x * y + z * w) * s.x, (1 - 2 * (x * x + z * z)) * s.y, 2 * (y * z - x * w) * s.z, pos.y,
				2 * (x * z - y * w) * s.x, 2 * (y * z + x * w) * s.y, (1 - 2 * (x * x + y * y)) * s.z, pos.z,
				0, 0, 0, 1 } };
		}
	}

	public static class Input
	{
		static bool held, down;

		public static Vector3 mousePosition { get; private set; }

		// The host's part: the left button and the mouse in this frame; the button is down only
		// in the frame in which it is first held.
		public static void SetMouse(bool leftButton, Vector3 position)
		{
			down = leftButton && !held;
			held = leftButton;
			mousePosition = position;
		}

		public static bool GetMouseButton(int button) { return button == 0 && held; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
	}

	public static class Time
	{
		public static float deltaTime; // set by the host each frame
	}

	public static class Screen
	{
		public static int width, height; // set by the host
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static Color color = new Color(1, 1, 1, 1);
		// What was drawn, in order; the host reads and clears it.
		public static readonly List<(Texture2D texture, Color color)> drawn = new List<(Texture2D, Color)>();

		public static void DrawTexture(Rect position, Texture2D image)
		{
			if (Event.current.type == EventType.Repaint)
				drawn.Add((image, color));
		}
	}

	public enum EventType { Layout, Repaint }

	public class Event
	{
		// The GUI event that OnGUI is called for; the host calls it for a layout and a repaint each frame.
		public static Event current = new Event();
		public EventType type;
	}

	public static class Application
	{
		public static string loadedLevelName; // the last level the scripts asked for

		public static void LoadLevel(string name) { loadedLevelName = name; }
	}
}
