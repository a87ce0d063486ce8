// Stand-in for the Unity engine's immediate-mode GUI: it records every draw of the frame, and a texture's GUI.color tint
// when that is not white, for the player's `look`,
// and a button answers the click of the frame when the click's point lies in its rect.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        internal static readonly List<string> drawn = new List<string>();
        internal static Vector2? click;

        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static void DrawTexture(Rect position, Texture image)
        {
            string tinted = color.r == 1 && color.g == 1 && color.b == 1 ? "" : " tinted (" + color.r + ", " + color.g + ", " + color.b + ")";
            Record("texture " + image.name + tinted, position);
        }

        // The first button of the frame whose rect holds the click uses the click up.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            // The button's text is neither drawn nor recorded, unlike Unity, which draws it.
            Record("button " + style.name, position);
            if (click.HasValue && position.Contains(click.Value))
            {
                click = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The style is ignored here, while Unity draws the label with the style's font size and
        /// text colour.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style)
        {
            Record("label \"" + text + "\"", position);
        }

        // Records the box that the rect, turned by the GUI matrix, covers on the screen.
        static void Record(string what, Rect position)
        {
            Vector2[] corners =
            {
                matrix.MultiplyPoint(new Vector2(position.x, position.y)),
                matrix.MultiplyPoint(new Vector2(position.x + position.width, position.y)),
                matrix.MultiplyPoint(new Vector2(position.x, position.y + position.height)),
                matrix.MultiplyPoint(new Vector2(position.x + position.width, position.y + position.height)),
            };
            float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;
            foreach (Vector2 corner in corners)
            {
                left = Math.Min(left, corner.x);
                top = Math.Min(top, corner.y);
                right = Math.Max(right, corner.x);
                bottom = Math.Max(bottom, corner.y);
            }
            drawn.Add(what + " at (" + Math.Round(left) + ", " + Math.Round(top) + ", " + Math.Round(right - left) + ", " + Math.Round(bottom - top) + ")");
        }
    }

    public static class GUIUtility
    {
        // Turns what GUI draws next by angle degrees, clockwise on the screen, around pivot.
        public static void RotateAroundPivot(float angle, Vector2 pivot)
        {
            float cos = (float)Math.Cos(angle / Mathf.Rad2Deg);
            float sin = (float)Math.Sin(angle / Mathf.Rad2Deg);
            Matrix4x4 turn = new Matrix4x4
            {
                m00 = cos, m01 = -sin, m03 = pivot.x - cos * pivot.x + sin * pivot.y,
                m10 = sin, m11 = cos, m13 = pivot.y - sin * pivot.x - cos * pivot.y,
            };
            GUI.matrix = turn * GUI.matrix;
        }
    }

    public class GUIStyle
    {
        public string name = "";
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Color textColor;
    }
}
