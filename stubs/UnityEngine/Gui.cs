// Stand-in for the Unity engine: the immediate-mode GUI and GUI elements. Nothing is rendered: each
// frame's draws are recorded in GUI.drawn for the host to print, and GUI.Button is true when this
// frame's mouse click lies inside its rectangle.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width = 64, height = 64;
	}

	public class Texture2D : Texture
	{
		/// <summary>Missing art is a blank placeholder with a name and a size.</summary>
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Font : Object { }

	public class GUIStyleState
	{
		public Color textColor = Color.black;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
		public Vector2 contentOffset;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public struct GUIDraw
	{
		public string kind, content;
		public Rect rect;
		public float alpha;

		public override string ToString()
		{
			string fade = alpha < 1 ? " alpha " + alpha.ToString("0.00", CultureInfo.InvariantCulture) : "";
			return kind + " \"" + content + "\" at " + rect + fade;
		}
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		/// <summary>What OnGUI drew during the last frame, in order.</summary>
		public static readonly List<GUIDraw> drawn = new List<GUIDraw>();

		static void Record(string kind, Rect rect, string content)
		{
			drawn.Add(new GUIDraw { kind = kind, rect = rect, content = content, alpha = color.a });
		}

		static string Name(Texture t) { return t ? t.name : "(none)"; }

		static bool Pressed(Rect rect) { return Input.ClickPoint is Vector2 p && rect.Contains(p); }

		public static bool Button(Rect rect, string text) { Record("button", rect, text); return Pressed(rect); }
		public static bool Button(Rect rect, string text, GUIStyle style) { return Button(rect, text); }
		public static bool Button(Rect rect, Texture image) { return Button(rect, Name(image)); }
		public static bool Button(Rect rect, Texture image, GUIStyle style) { return Button(rect, Name(image)); }

		public static void Label(Rect rect, string text) { Record("label", rect, text); }
		public static void Label(Rect rect, string text, GUIStyle style) { Label(rect, text); }
		public static void Label(Rect rect, Texture image) { Label(rect, Name(image)); }
		public static void Label(Rect rect, Texture image, GUIStyle style) { Label(rect, Name(image)); }

		public static void DrawTexture(Rect rect, Texture image) { Record("texture", rect, Name(image)); }
	}
}
