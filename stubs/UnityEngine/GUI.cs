// Stand-in for the Unity engine: the immediate-mode GUI (GUI, GUIStyle, GUIContent, GUISkin, TextAnchor); every call is recorded by GUIRecord.
namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		static readonly GUIStyle s_None = new GUIStyle();
		public static GUIStyle none { get { return s_None; } }

		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;
		public bool wordWrap;
		public Font font;
	}

	public class GUIContent
	{
		public static GUIContent none = new GUIContent("");

		public string text;
		public Texture image;

		public GUIContent() : this("") { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { text = ""; this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
	}

	public class GUISkin : Object
	{
	}

	public class GUI
	{
		public delegate void WindowFunction(int id);

		// Maps GUI coordinates to the screen; reset to identity before every pass.
		public static Matrix4x4 matrix = Matrix4x4.identity;
		// Lower depth is drawn on top (kept for the scripts; the record lists items in call order).
		public static int depth;
		// When false, buttons and toggles are drawn greyed and ignore clicks.
		public static bool enabled = true;
		public static Color color = Color.white;

		public static void Label(Rect position, string text) { GUIRecord.Draw("label", position, text, null); }
		public static void Label(Rect position, string text, GUIStyle style) { GUIRecord.Draw("label", position, text, null); }
		public static void Label(Rect position, Texture image) { GUIRecord.Draw("texture", position, null, image); }

		public static void DrawTexture(Rect position, Texture image) { GUIRecord.Draw("texture", position, null, image); }

		public static void Box(Rect position, string text) { GUIRecord.Draw("box", position, text, null); }

		public static bool Button(Rect position, string text) { return GUIRecord.Control("button", position, text, null, false); }
		public static bool Button(Rect position, string text, GUIStyle style) { return GUIRecord.Control("button", position, text, null, false); }
		public static bool Button(Rect position, Texture image) { return GUIRecord.Control("button", position, null, image, false); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return GUIRecord.Control("button", position, null, image, false); }
		public static bool Button(Rect position, GUIContent content, GUIStyle style) { return GUIRecord.Control("button", position, content.text, content.image, false); }

		// Returns the flipped value when clicked.
		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			return GUIRecord.Control("toggle", position, text, null, value) ? !value : value;
		}

		public static void BeginGroup(Rect position) { GUIRecord.PushClip(position, Vector2.zero); }
		public static void EndGroup() { GUIRecord.PopClip(); }

		// The content (viewRect) is shown through position, moved by scrollPosition; the returned
		// position is kept within 0..(content size - view size) on each axis.
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0f, Mathf.Max(viewRect.width - position.width, 0f));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0f, Mathf.Max(viewRect.height - position.height, 0f));
			GUIRecord.PushClip(position, new Vector2(-scrollPosition.x - viewRect.x, -scrollPosition.y - viewRect.y));
			return scrollPosition;
		}
		public static void EndScrollView() { GUIRecord.PopClip(); }

		// The window function runs at once, inside a group at the window's rectangle.
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			BeginGroup(clientRect);
			func(id);
			EndGroup();
			return clientRect;
		}
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) { return Window(id, clientRect, func, text); }
	}
}
