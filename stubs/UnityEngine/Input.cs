// Stand-in for the Unity engine: input, time, screen and random numbers. The host sets the input
// through the driver methods at the end of Input (Press, Release, SetAxis, Click, Type).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow, DownArrow, RightArrow, LeftArrow, LeftShift, RightShift, LeftControl, RightControl
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		static readonly HashSet<string> down = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static bool clicked;

		public static Vector3 mousePosition;
		public static string inputString = "";

		/// <summary>Unity's key names ("g", "return", "right") or KeyCode names, as a KeyCode name.</summary>
		static string Key(string name)
		{
			switch (name.ToLowerInvariant())
			{
				case "up": return "UpArrow";
				case "down": return "DownArrow";
				case "left": return "LeftArrow";
				case "right": return "RightArrow";
				case "enter": return "Return";
				default: return !char.IsDigit(name[0]) && Enum.TryParse(name, true, out KeyCode k) ? k.ToString() : name;
			}
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }
		public static bool GetKeyDown(string name) { return down.Contains(Key(name)); }
		public static bool GetButton(string name) { return held.Contains(name); }
		public static bool GetButtonDown(string name) { return down.Contains(name); }
		public static bool GetMouseButton(int button) { return button == 0 && clicked; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && clicked; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && clicked; }

		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0; }
		public static float GetAxisRaw(string name) { return GetAxis(name); }

		// Driver of this stand-in, for the host: what the player does before the next frame.

		/// <summary>Presses a key (by key or KeyCode name) or a button (any other name) and holds it.</summary>
		public static void Press(string name)
		{
			name = Key(name);
			if (held.Add(name)) down.Add(name);
		}

		public static void Release(string name) { held.Remove(Key(name)); }

		public static void SetAxis(string name, float value) { axes[name] = value; }

		/// <summary>A mouse click at GUI coordinates (y from the top) during the next frame.</summary>
		public static void Click(float x, float y)
		{
			mousePosition = new Vector3(x, Screen.height - y, 0);
			clicked = true;
		}

		public static void Type(string text) { inputString = text; }

		/// <summary>The click point in GUI coordinates, while a click is under way.</summary>
		public static Vector2? ClickPoint { get { return clicked ? new Vector2(mousePosition.x, Screen.height - mousePosition.y) : (Vector2?)null; } }

		internal static void EndFrame()
		{
			down.Clear();
			clicked = false;
			inputString = "";
		}

		internal static void Clear()
		{
			EndFrame();
			held.Clear();
			axes.Clear();
			mousePosition = Vector3.zero;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float time { get { return (float)Loop.time; } }
		public static float timeSinceLevelLoad { get { return (float)(Loop.time - Loop.levelStart); } }
		public static float realtimeSinceStartup { get { return (float)Loop.realtime; } }
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static bool showCursor = true;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }
		public static float value { get { return (float)generator.NextDouble(); } }

		/// <summary>The top is excluded.</summary>
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
		public static float Range(float min, float max) { return min + (max - min) * value; }
	}
}
