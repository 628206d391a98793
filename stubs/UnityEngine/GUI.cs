// Stand-in for the Unity engine's immediate-mode GUI: nothing is drawn; each call is recorded in
// Host.Drawn so the host can read the screen, and GUI.Button answers a tap inside its rect.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public static Texture2D whiteTexture { get; } = new Texture2D(4, 4) { name = "white" };
    }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class GUIStyle
    {
        public string name = "";
        public GUIStyle() { }
        public GUIStyle(string name) { this.name = name; }
        public static GUIStyle none { get; } = new GUIStyle("none");
        public static implicit operator GUIStyle(string name) { return name == "" ? none : GUI.skin.GetStyle(name); }
    }

    public class GUISkin : Object
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
        public GUIStyle GetStyle(string styleName)
        {
            if (!styles.TryGetValue(styleName, out GUIStyle s)) styles[styleName] = s = new GUIStyle(styleName);
            return s;
        }
    }

    public static class GUIUtility
    {
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivot)
        {
            GUI.scale = new Vector2(scale.x * GUI.scale.x, scale.y * GUI.scale.y);
            GUI.offset = pivot + new Vector2(scale.x * (GUI.offset.x - pivot.x), scale.y * (GUI.offset.y - pivot.y));
        }
    }

    public static class GUI
    {
        /// <summary>One recorded call: its kind, text (or texture name), rect as given and on screen (pixels, origin top left).</summary>
        public class Drawn
        {
            public string Kind, Text, Style;
            public Texture Image;
            public Rect Rect, Screen;
            public Color Color;
            public int Depth;
            public override string ToString() { return Kind + " " + (Text ?? Image?.name) + " " + Rect; }
        }

        static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
        static GUISkin _skin;
        static string focused;
        internal static Vector2 scale = Vector2.one, offset;
        public static int depth;
        public static Color color = Color.white;
        public static GUISkin skin { get { return _skin ?? defaultSkin; } set { _skin = value; } }

        internal static void BeginPass()
        {
            scale = Vector2.one; offset = Vector2.zero; color = Color.white; _skin = null; depth = 0;
        }

        static Drawn Record(string kind, Rect r, string text, Texture image, GUIStyle style)
        {
            var d = new Drawn
            {
                Kind = kind, Rect = r, Text = text, Image = image, Style = style?.name, Color = color, Depth = depth,
                Screen = new Rect(r.x * scale.x + offset.x, r.y * scale.y + offset.y, r.width * scale.x, r.height * scale.y)
            };
            Host.Drawn.Add(d);
            return d;
        }

        static bool Clicked(Drawn d)
        {
            var p = new Vector2(Input.mousePosition.x, UnityEngine.Screen.height - Input.mousePosition.y);
            return Input.GetMouseButtonUp(0) && d.Screen.Contains(p);
        }

        public static void Label(Rect position, string text) { Label(position, text, GUIStyle.none); }
        public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, null, style); }
        public static void Label(Rect position, Texture image) { Record("Label", position, null, image, null); }
        public static bool Button(Rect position, string text) { return Clicked(Record("Button", position, text, null, null)); }
        public static bool Button(Rect position, string text, GUIStyle style) { return Clicked(Record("Button", position, text, null, style)); }
        public static bool Button(Rect position, Texture image) { return Clicked(Record("Button", position, null, image, null)); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Clicked(Record("Button", position, null, image, style)); }
        public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, null, image, null); }
        /// <summary>
        /// The scale mode, like the blend and aspect in the next overload, is ignored here, and the
        /// full rect is recorded.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }

        /// <summary>Control names matter only to keyboard focus, which FocusControl sets by name.</summary>
        public static void SetNextControlName(string name) { }
        public static string GetNameOfFocusedControl() { return focused ?? ""; }
        public static void FocusControl(string name) { focused = name; }
    }
}
