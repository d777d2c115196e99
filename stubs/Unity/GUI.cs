// Stand-in for Unity's immediate-mode GUI (GUI, GUIStyle, ScaleMode, TextAnchor): nothing is rendered.
// A click queued by the host part is answered, in the next OnGUI pass, by the first Button, Toggle or
// scrollbar whose rect holds it (GUI coordinates: origin top-left, y down; groups offset and clip).
using System.Collections.Generic;

namespace UnityEngine {
	public enum ScaleMode { StretchToFill, ScaleAndCrop }

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, LowerLeft }

	public class GUIStyle {
		public static GUIStyle none { get { return new GUIStyle (); } }
		public int fontSize;
		public TextAnchor alignment;
	}

	public static class GUI {
		static bool clicked;
		static Vector2 click;
		static readonly Stack<Rect> groups = new Stack<Rect> ();

		// Host's part: a click for the next OnGUI pass, and the end of a frame's pass.
		internal static void Click (Vector2 screenPoint) {
			click = screenPoint;
			clicked = true;
		}

		internal static void EndPass () {
			clicked = false;
			groups.Clear ();
		}

		static Rect Absolute (Rect r) {
			if (groups.Count == 0) return r;
			Rect g = groups.Peek ();
			return new Rect (g.x + r.x, g.y + r.y, r.width, r.height);
		}

		// The first control under the click takes it.
		static bool Hit (Rect position) {
			if (!clicked || !Absolute (position).Contains (click)) return false;
			foreach (Rect g in groups)
				if (!g.Contains (click)) return false;
			clicked = false;
			return true;
		}

		public static void DrawTexture (Rect position, Texture image) { }

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode) { }

		public static void BeginGroup (Rect position) {
			groups.Push (Absolute (position));
		}

		public static void EndGroup () {
			groups.Pop ();
		}

		public static void Label (Rect position, string text, GUIStyle style) { }

		public static bool Button (Rect position, string text) {
			return Hit (position);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			return Hit (position);
		}

		public static bool Toggle (Rect position, bool value, string text, GUIStyle style) {
			return Hit (position) ? !value : value;
		}

		// A click on the bar centres the thumb on it.
		public static float HorizontalScrollbar (Rect position, float value, float size, float leftValue, float rightValue) {
			Rect r = Absolute (position);
			if (!Hit (position)) return value;
			float v = leftValue + (click.x - r.x) / r.width * (rightValue - leftValue) - size / 2;
			return Mathf.Clamp (v, leftValue, rightValue - size);
		}
	}
}
