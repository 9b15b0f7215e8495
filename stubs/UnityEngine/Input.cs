// Stand-in for the Unity engine (not Unity itself): the touch screen and the accelerometer, fed by
// the host: a tap is one touch (Began) for one frame, a drag one touch Began, Moved and Ended in three
// frames, a shake an acceleration of magnitude 4.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;

        public Vector2 position;

        public Vector2 deltaPosition;

        public float deltaTime;
    }

    public static class Input
    {
        internal static Touch[] current = new Touch[0];

        public static Vector3 acceleration { get; internal set; }

        public static int touchCount { get { return current.Length; } }

        public static Touch[] touches { get { return (Touch[])current.Clone(); } }

        public static Touch GetTouch(int index)
        {
            return current[index];
        }
    }
}
