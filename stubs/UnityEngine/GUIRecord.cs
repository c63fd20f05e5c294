// Stand-in for the Unity engine: records what each GUI pass drew and where, answers the host's click, and lists the uGUI texts and buttons.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class GUIRecord
	{
		class Item
		{
			public string kind, name;
			public Rect screen;   // the whole rectangle on screen
			public Rect visible;  // the part left after the clipping of groups and scroll views
			public bool disabled, on;
		}

		struct Clip
		{
			public Vector2 origin;  // GUI coordinates of the current (0,0)
			public Rect? area;      // clipping rectangle in GUI coordinates, null for the whole screen
		}

		static List<Item> s_Items = new List<Item>();
		static List<Item> s_Last = new List<Item>();
		static Stack<Clip> s_Stack = new Stack<Clip>();
		static Clip s_Clip;
		static Vector2? s_Click;

		public static void BeginPass(Vector2? click)
		{
			s_Items = new List<Item>();
			s_Click = click;
			GUI.enabled = true;
			GUI.color = Color.white;
			BeginOnGUI();
		}

		// As in Unity, each OnGUI call starts with an identity GUI.matrix and no open groups.
		public static void BeginOnGUI()
		{
			s_Stack.Clear();
			s_Clip = new Clip();
			GUI.matrix = Matrix4x4.identity;
		}

		public static void EndPass()
		{
			s_Last = s_Items;
		}

		// Centre of the nth (1-based) button or toggle of the last pass named `name`.
		public static Vector2? FindButton(string name, int nth)
		{
			foreach (Item it in s_Last)
				if ((it.kind == "button" || it.kind == "toggle") && it.name == name && --nth == 0)
					return it.visible.center;
			return null;
		}

		// One line per item of the last pass that shows on screen, in draw order.
		public static List<string> ScreenLines()
		{
			List<string> lines = new List<string>();
			foreach (Item it in s_Last)
			{
				Rect r = it.screen;
				string line = it.kind + " " + (it.kind == "label" || it.kind == "box" ? "\"" + it.name + "\"" : it.name)
					+ " " + Px(r.x) + "," + Px(r.y) + "," + Px(r.width) + "," + Px(r.height);
				if (it.on) line += " on";
				if (it.disabled) line += " disabled";
				lines.Add(line);
			}
			return lines;
		}

		// Active uGUI texts and buttons, walking the hierarchy from each root in turn.
		public static List<string> UILines()
		{
			List<string> lines = new List<string>();
			foreach (Component c in ActiveUI())
			{
				Text t = c as Text;
				if (t != null)
					lines.Add("text " + t.gameObject.name + " \"" + OneLine(t.text) + "\"");
				else if (c is Button)
					lines.Add("uibutton " + c.gameObject.name + (((Button)c).interactable ? "" : " disabled"));
			}
			return lines;
		}

		// Runs the listeners of the nth (1-based) active uGUI button on an object named `name`
		// (not when the button is not interactable or is covered); false when there is no such button.
		public static bool ClickUI(string name, int nth)
		{
			List<Component> ui = ActiveUI();
			for (int i = 0; i < ui.Count; i++)
			{
				Button b = ui[i] as Button;
				if (b != null && b.gameObject.name == name && --nth == 0)
				{
					if (b.interactable && !Covered(b, ui, i + 1)) b.onClick.Invoke();
					return true;
				}
			}
			return false;
		}

		// As in Unity, the topmost active graphic takes the click, which lands at the button's position:
		// a graphic drawn later (after it in hierarchy order) whose RectTransform holds that point takes it.
		static bool Covered(Button b, List<Component> ui, int from)
		{
			Vector3 p = b.transform.position;
			for (int i = from; i < ui.Count; i++)
			{
				RectTransform r = ui[i].transform as RectTransform;
				if (ui[i] is Graphic && r != null
					&& new Rect(r.position.x + r.rect.x, r.position.y + r.rect.y, r.rect.width, r.rect.height).Contains(p)) return true;
			}
			return false;
		}

		static List<Component> ActiveUI()
		{
			List<Component> found = new List<Component>();
			foreach (Transform t in Object.FindObjectsOfType<Transform>())
				if (t.parent == null) Walk(t, found);
			return found;
		}

		static void Walk(Transform t, List<Component> found)
		{
			if (!t.gameObject.activeSelf) return;
			Text text = t.GetComponent<Text>();
			if (text != null && text.enabled) found.Add(text);
			Image image = t.GetComponent<Image>();
			if (image != null && image.enabled) found.Add(image);
			Button button = t.GetComponent<Button>();
			if (button != null && button.enabled) found.Add(button);
			for (int i = 0; i < t.childCount; i++) Walk(t.GetChild(i), found);
		}

		internal static void Draw(string kind, Rect position, string text, Texture image)
		{
			Add(kind, position, text, image, false);
		}

		// Records a button or toggle; true when this pass's click lies in its visible part and GUI.enabled is on.
		internal static bool Control(string kind, Rect position, string text, Texture image, bool on)
		{
			Item it = Add(kind, position, text, image, on);
			bool hit = it != null && !it.disabled && s_Click.HasValue && it.visible.Contains(s_Click.Value);
			if (hit && kind == "toggle") it.on = !on;  // the line shows the value the toggle returns
			return hit;
		}

		internal static void PushClip(Rect position, Vector2 contentOffset)
		{
			s_Stack.Push(s_Clip);
			Rect r = Offset(position);
			s_Clip.area = Intersect(s_Clip.area, r);
			s_Clip.origin = new Vector2(r.x + contentOffset.x, r.y + contentOffset.y);
		}

		internal static void PopClip()
		{
			s_Clip = s_Stack.Pop();
		}

		static Item Add(string kind, Rect position, string text, Texture image, bool on)
		{
			Rect r = Offset(position);
			Rect visible = s_Clip.area.HasValue ? Intersect(s_Clip.area, r).Value : r;
			if (visible.width <= 0f || visible.height <= 0f) return null;  // clipped away entirely
			Item it = new Item();
			it.kind = kind;
			it.name = kind == "label" || kind == "box" ? OneLine(text) : Name(text, image);
			it.screen = ToScreen(r);
			it.visible = ToScreen(visible);
			it.disabled = !GUI.enabled && (kind == "button" || kind == "toggle");
			it.on = on;
			s_Items.Add(it);
			return it;
		}

		// Text if there is any, else the texture's name, else "(none)".
		static string Name(string text, Texture image)
		{
			if (!string.IsNullOrEmpty(text)) return OneLine(text);
			if (!ReferenceEquals(image, null) && !string.IsNullOrEmpty(image.name)) return image.name;
			return "(none)";
		}

		static string OneLine(string s)
		{
			return (s ?? "").Replace("\r", "").Replace("\n", "\\n");
		}

		static Rect Offset(Rect r)
		{
			return new Rect(r.x + s_Clip.origin.x, r.y + s_Clip.origin.y, r.width, r.height);
		}

		static Rect? Intersect(Rect? a, Rect b)
		{
			if (!a.HasValue) return b;
			Rect c = a.Value;
			float x1 = Math.Max(c.xMin, b.xMin), y1 = Math.Max(c.yMin, b.yMin);
			float x2 = Math.Min(c.xMax, b.xMax), y2 = Math.Min(c.yMax, b.yMax);
			return new Rect(x1, y1, Math.Max(x2 - x1, 0f), Math.Max(y2 - y1, 0f));
		}

		static Rect ToScreen(Rect r)
		{
			Vector3 a = GUI.matrix.MultiplyPoint3x4(new Vector3(r.xMin, r.yMin, 0f));
			Vector3 b = GUI.matrix.MultiplyPoint3x4(new Vector3(r.xMax, r.yMax, 0f));
			float x = Math.Min(a.x, b.x), y = Math.Min(a.y, b.y);
			return new Rect(x, y, Math.Max(a.x, b.x) - x, Math.Max(a.y, b.y) - y);
		}

		static int Px(float v)
		{
			return (int)Math.Round(v, MidpointRounding.AwayFromZero);
		}
	}
}
