using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Drawing helpers for the game's screens. Positions are in the 960x640 layout, which
/// ScaleToScreen maps onto the real screen. Each IMAGE_TYPE is the texture of the same name under
/// Resources/Textures, loaded once.
/// </summary>
public static class gui
{
	/// <summary>
	/// Set by GUIManager in the frame the back key goes down; a screen that acts on it clears it.
	/// </summary>
	public static bool isBackKeyPressed;
	/// <summary>
	/// Back key presses since a screen last reset it to 0.
	/// </summary>
	public static int backKeycount;

	static Dictionary<IMAGE_TYPE, Texture2D> images = new Dictionary<IMAGE_TYPE, Texture2D>();

	static Texture2D Image(IMAGE_TYPE type)
	{
		Texture2D image;
		if (!images.TryGetValue(type, out image))
		{
			image = Resources.Load<Texture2D>("Textures/" + type);
			images[type] = image;
		}
		return image;
	}

	/// <summary>
	/// Identity on a 960x640 screen; a 1920x1080 screen scales x by 2 and y by 1.6875.
	/// </summary>
	public static void ScaleToScreen()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 960f, Screen.height / 640f, 1f));
	}

	public static void DrawTexture(float x, float y, float w, float h, IMAGE_TYPE type)
	{
		GUI.DrawTexture(new Rect(x, y, w, h), Image(type));
	}

	public static void Label(float x, float y, float w, float h, string text)
	{
		GUI.Label(new Rect(x, y, w, h), text);
	}

	public static void Label(float x, float y, float w, float h, string text, int fontSize)
	{
		Label(x, y, w, h, text, fontSize, Color.white, TextAnchor.UpperLeft);
	}

	public static void Label(float x, float y, float w, float h, string text, int fontSize, Color color)
	{
		Label(x, y, w, h, text, fontSize, color, TextAnchor.UpperLeft);
	}

	public static void Label(float x, float y, float w, float h, string text, int fontSize, Color color, TextAnchor anchor)
	{
		GUIStyle style = new GUIStyle();
		style.fontSize = fontSize;
		style.normal.textColor = color;
		style.alignment = anchor;
		GUI.Label(new Rect(x, y, w, h), text, style);
	}

	/// <summary>
	/// An image button showing its normal image; true in the pass it is clicked. A text, if
	/// given, is written over it in the given style.
	/// </summary>
	public static bool Button(float x, float y, float w, float h, IMAGE_TYPE normal, IMAGE_TYPE active, bool flag = false, GUIStyle style = null, string text = "")
	{
		Rect rect = new Rect(x, y, w, h);
		bool clicked = GUI.Button(rect, Image(normal), GUIStyle.none);
		if (!string.IsNullOrEmpty(text))
		{
			GUI.Label(rect, text, style ?? GUIStyle.none);
		}
		return clicked;
	}

	public static bool Button(float x, float y, float w, float h, IMAGE_TYPE normal, IMAGE_TYPE active, Transform source, GUIStyle style, string text)
	{
		return Button(x, y, w, h, normal, active, false, style, text);
	}

	public static bool Button(float x, float y, float w, float h, string text)
	{
		return GUI.Button(new Rect(x, y, w, h), text);
	}

	/// <summary>
	/// With an empty text and GUIStyle.none this is an invisible tap area.
	/// </summary>
	public static bool Button(float x, float y, float w, float h, string text, GUIStyle style)
	{
		return GUI.Button(new Rect(x, y, w, h), text, style);
	}

	/// <summary>
	/// Shows on while value is true and off while false; a click returns the other value.
	/// </summary>
	public static bool ToggleButton(float x, float y, float w, float h, IMAGE_TYPE on, IMAGE_TYPE off, bool value, Transform source)
	{
		if (GUI.Button(new Rect(x, y, w, h), Image(value ? on : off), GUIStyle.none))
		{
			return !value;
		}
		return value;
	}

	/// <summary>
	/// Later positions are relative to the group, and drawing is clipped to it; a text is
	/// written at its top left.
	/// </summary>
	public static void BeginGroup(float x, float y, float w, float h, string text)
	{
		GUI.BeginGroup(new Rect(x, y, w, h));
		if (!string.IsNullOrEmpty(text))
		{
			GUI.Label(new Rect(0, 0, w, h), text);
		}
	}

	public static void EndGroup()
	{
		GUI.EndGroup();
	}

	public static Rect Window(int id, float x, float y, float w, float h, GUI.WindowFunction func, string title, GUIStyle style)
	{
		return GUI.Window(id, new Rect(x, y, w, h), func, title, style);
	}

	/// <summary>
	/// Whether the first touch, or the mouse when there is no touch, lies inside rect, in layout
	/// coordinates: screen y grows upward, so it is flipped, then scaled to 960x640.
	/// </summary>
	public static bool Contains_POS(Rect rect)
	{
		Vector2 position = Input.touchCount > 0 ? Input.GetTouch(0).position : new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		return rect.Contains(new Vector2(position.x * 960f / Screen.width, (Screen.height - position.y) * 640f / Screen.height));
	}
}
