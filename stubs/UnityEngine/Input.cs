// Stand-in for the Unity engine's input (UnityEngine.Input, Touch, KeyCode): state that the host
// sets before a frame; the down/up edges and touches last one frame, as on a device.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Escape, Space, Return, Backspace, Menu }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public sealed class Input
	{
		static Vector3 mouse;
		static bool held, down, up;
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly List<Touch> touches = new List<Touch>();

		public static Vector3 mousePosition { get { return mouse; } }
		public static int touchCount { get { return touches.Count; } }
		public static DeviceOrientation deviceOrientation { get; set; } = DeviceOrientation.LandscapeLeft;
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		// ---- what the host feeds ----

		public static void MouseDown(float x, float y) { mouse = new Vector3(x, y, 0); held = true; down = true; }
		public static void MouseMove(float x, float y) { mouse = new Vector3(x, y, 0); }
		public static void MouseUp(float x, float y) { mouse = new Vector3(x, y, 0); held = false; up = true; }
		public static void Key(KeyCode key) { keys.Add(key); }

		/// <summary>A tap of a finger; while the mouse is held, that finger counts as the first touch.</summary>
		public static void Tap(float x, float y)
		{
			touches.Clear();
			if (held) touches.Add(new Touch { fingerId = 0, position = mouse, phase = TouchPhase.Stationary });
			touches.Add(new Touch { fingerId = touches.Count, position = new Vector2(x, y), phase = TouchPhase.Began });
		}

		public static void Reset()
		{
			held = down = up = false;
			keys.Clear();
			touches.Clear();
			mouse = Vector3.zero;
		}

		internal static void EndFrame()
		{
			down = up = false;
			keys.Clear();
			if (touches.Exists(t => t.phase == TouchPhase.Ended)) touches.Clear();
			for (int i = 0; i < touches.Count; i++) { Touch t = touches[i]; t.phase = TouchPhase.Ended; touches[i] = t; }
		}
	}
}
