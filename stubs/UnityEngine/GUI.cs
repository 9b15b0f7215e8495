// Stand-in for the Unity engine (not Unity itself): the immediate GUI that the scripts draw with.
// Nothing is rendered: each frame records what was drawn (texture names, label texts, with their
// rects), and a button is true when the frame's click lies in its rect.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public Texture2D(string name)
        {
            this.name = name;
        }
    }

    public class Font : Object
    {
        public Font(string name)
        {
            this.name = name;
        }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();

        public Font font;

        public static GUIStyle none { get { return new GUIStyle(); } }
    }

    public class GUISkin : Object
    {
    }

    public enum EventType
    {
        Repaint
    }

    // The event OnGUI is called for. The stand-in calls OnGUI once a frame, to draw and to take the
    // frame's click at once: always a repaint.
    public class Event
    {
        public static Event current = new Event();

        public EventType type = EventType.Repaint;
    }

    public static class GUI
    {
        // The click of this frame, in GUI coordinates (origin top-left), until a control takes it.
        internal static Vector2? click;

        // The open scroll views: where their content starts on the screen, and the frame that clips it.
        static readonly Stack<KeyValuePair<Vector2, Rect>> views = new Stack<KeyValuePair<Vector2, Rect>>();

        public static GUISkin skin;

        static Rect Place(Rect rect)
        {
            foreach (KeyValuePair<Vector2, Rect> view in views)
            {
                rect.x += view.Key.x;
                rect.y += view.Key.y;
            }
            return rect;
        }

        static bool Take(Rect rect)
        {
            if (click == null || !Place(rect).Contains(click.Value))
            {
                return false;
            }
            foreach (KeyValuePair<Vector2, Rect> view in views)
            {
                if (!view.Value.Contains(click.Value))
                {
                    return false;
                }
            }
            return true;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Engine.Draw("texture", image == null ? "(none)" : image.name, Place(position));
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("label", text, Place(position));
        }

        public static void Box(Rect position, string text)
        {
            Engine.Draw("box", text, Place(position));
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (!Take(position))
            {
                return false;
            }
            click = null;
            return true;
        }

        // The slider's thumb is this wide: a click within half of it from an end gives that end's value.
        const float Thumb = 10;

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            if (Take(position))
            {
                Rect placed = Place(position);
                float along = (click.Value.x - placed.x - Thumb / 2) / (placed.width - Thumb);
                value = leftValue + System.Math.Max(0, System.Math.Min(1, along)) * (rightValue - leftValue);
                click = null;
            }
            Engine.Draw("slider", value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture), Place(position));
            return value;
        }

        /// <summary>
        /// Scrolling is never taken in: the position comes back unchanged and viewRect is ignored,
        /// while Unity returns it moved by drags and the wheel.
        /// </summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            Rect frame = Place(position);
            views.Push(new KeyValuePair<Vector2, Rect>(new Vector2(position.x - scrollPosition.x, position.y - scrollPosition.y), frame));
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            views.Pop();
        }

        internal static void Reset()
        {
            views.Clear();
        }
    }
}
