// Stand-in of Unity's Input (keys fed by EngineHost.Key, no touches) for running the game without the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		A = 97,
		B = 98,
		D = 100,
		E = 101,
		I = 105,
		J = 106,
		K = 107,
		L = 108,
		Q = 113,
		U = 117,
		UpArrow = 273,
		F1 = 282,
		Mouse0 = 323,
		Mouse1 = 324,
		Mouse2 = 325
	}

	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>The device: a key pressed by EngineHost.Key is down (and held) for one frame and up the next.
	/// Mouse buttons are the keys Mouse0..Mouse2. The screen has no touches.</summary>
	public sealed class Input
	{
		static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();

		internal static void Reset()
		{
			s_Down.Clear();
			s_Held.Clear();
			s_Up.Clear();
		}

		internal static void Press(KeyCode key)
		{
			s_Down.Add(key);
			s_Held.Add(key);
		}

		internal static void Release(KeyCode key)
		{
			s_Down.Remove(key);
			s_Held.Remove(key);
			s_Up.Add(key);
		}

		internal static void Clear(KeyCode key)
		{
			s_Up.Remove(key);
		}

		public static bool GetKey(KeyCode key)
		{
			return s_Held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return s_Down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return s_Up.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return GetKey(KeyCode.Mouse0 + button);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return GetKeyDown(KeyCode.Mouse0 + button);
		}

		public static bool GetMouseButtonUp(int button)
		{
			return GetKeyUp(KeyCode.Mouse0 + button);
		}

		public static Vector3 mousePosition => Vector3.zero;

		/// <summary>No axis is wired to a device here: every axis rests at 0.</summary>
		public static float GetAxis(string axisName)
		{
			return 0f;
		}

		public static int touchCount => 0;

		public static Touch GetTouch(int index)
		{
			throw new ArgumentException("Index out of bounds.");
		}
	}
}
