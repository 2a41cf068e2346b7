// Stands in for Unity's immediate-mode GUI (GUI, GUIStyle, GUIStyleState, GUIContent, GUIUtility) and its asset types.
// Nothing is drawn: each control is recorded for the player loop, and a click or typed text the player named reaches
// the control with that number in the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, name = texture.name }; }
	}

	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; private set; }
	}

	public class GUIStyleState
	{
		public Color textColor = new Color(0, 0, 0, 1);
		public Texture2D background;
		internal GUIStyleState Copy() { return (GUIStyleState)MemberwiseClone(); }
	}

	public class GUIStyle
	{
		// Each state is an object the code changes in place; assigning a state copies it, as Unity does.
		GUIStyleState[] states = new GUIStyleState[8];
		GUIStyleState State(int i) { return states[i] ?? (states[i] = new GUIStyleState()); }
		public GUIStyleState normal { get { return State(0); } set { states[0] = value.Copy(); } }
		public GUIStyleState hover { get { return State(1); } set { states[1] = value.Copy(); } }
		public GUIStyleState active { get { return State(2); } set { states[2] = value.Copy(); } }
		public GUIStyleState focused { get { return State(3); } set { states[3] = value.Copy(); } }
		public GUIStyleState onNormal { get { return State(4); } set { states[4] = value.Copy(); } }
		public GUIStyleState onHover { get { return State(5); } set { states[5] = value.Copy(); } }
		public GUIStyleState onActive { get { return State(6); } set { states[6] = value.Copy(); } }
		public GUIStyleState onFocused { get { return State(7); } set { states[7] = value.Copy(); } }
		public string name = "";
		public int fontSize;
		public Vector2 contentOffset;

		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			fontSize = other.fontSize;
			contentOffset = other.contentOffset;
			for (int i = 0; i < 8; i++) states[i] = other.State(i).Copy();
		}

		// No font here: every character is half the font size wide (12 when no size is set).
		public Vector2 CalcSize(GUIContent content)
		{
			float size = fontSize > 0 ? fontSize : 12;
			return new Vector2(content.text.Length * size / 2, size * 1.2f);
		}
	}

	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);
		public static Color backgroundColor = new Color(1, 1, 1, 1);
		public static Matrix4x4 matrix = Matrix4x4.identity;

		// Records the control; true when it is the one the player named in the last frame: the same kind and style, as
		// many of them before it (text and numbers may change from frame to frame, as a position does not).
		static bool Record(string kind, string text, GUIStyle style)
		{
			List<Player.Control> list = Player.controls;
			Player.Control c = new Player.Control { Number = list.Count + 1, Kind = kind, Text = text, Style = style == null ? "" : style.name };
			int nth;
			Player.seen.TryGetValue(kind + " " + c.Style, out nth);
			Player.seen[kind + " " + c.Style] = c.Nth = nth + 1;
			list.Add(c);
			Player.Control t = Player.target;
			return t != null && t.Kind == kind && t.Style == c.Style && t.Nth == c.Nth;
		}

		public static void Box(Rect position, string text, GUIStyle style) { Record("Box", text, style); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", text, style); }
		public static bool Button(Rect position, string text) { return Button(position, text, null); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Record("Button", text, style) && Player.typed == null; }

		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style)
		{
			if (Record("TextArea", text, style) && Player.typed != null)
				return Player.typed.Length > maxLength ? Player.typed.Substring(0, maxLength) : Player.typed;
			return text;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return Window(id, clientRect, func, text, null); }
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Record("Window", text, style);
			func(id);
			return clientRect;
		}

		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
		public static void EndScrollView() { }
	}

	public static class GUIUtility
	{
		static void AroundPivot(Vector2 pivot, Matrix4x4 m)
		{
			GUI.matrix = Matrix4x4.Make(1, 0, pivot.x, 0, 1, pivot.y) * m * Matrix4x4.Make(1, 0, -pivot.x, 0, 1, -pivot.y) * GUI.matrix;
		}

		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			float c = (float)System.Math.Cos(angle * Mathf.PI / 180), s = (float)System.Math.Sin(angle * Mathf.PI / 180);
			AroundPivot(pivotPoint, Matrix4x4.Make(c, -s, 0, s, c, 0));
		}

		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			AroundPivot(pivotPoint, Matrix4x4.Make(scale.x, 0, 0, 0, scale.y, 0));
		}
	}
}
