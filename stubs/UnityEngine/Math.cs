// Stand-in for the Unity engine (not Unity itself): the value types, Mathf, Random, Time and Screen
// that the game's scripts call, and nothing more.
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero { get { return new Vector2(0, 0); } }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        // Rotation about z, then x, then y, in degrees, as Unity composes Euler angles.
        public static Quaternion Euler(float x, float y, float z)
        {
            double rx = x * System.Math.PI / 360, ry = y * System.Math.PI / 360, rz = z * System.Math.PI / 360;
            double cx = System.Math.Cos(rx), sx = System.Math.Sin(rx);
            double cy = System.Math.Cos(ry), sy = System.Math.Sin(ry);
            double cz = System.Math.Cos(rz), sz = System.Math.Sin(rz);
            return new Quaternion(
                (float)(sx * cy * cz + cx * sy * sz),
                (float)(cx * sy * cz - sx * cy * sz),
                (float)(cx * cy * sz - sx * sy * cz),
                (float)(cx * cy * cz + sx * sy * sz));
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1, 1); } }

        public static Color black { get { return new Color(0, 0, 0, 1); } }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0},{1:0} {2:0}x{3:0}", x, y, width, height);
        }
    }

    public static class Mathf
    {
        public static float Sin(float f)
        {
            return (float)System.Math.Sin(f);
        }

        public static float Abs(float f)
        {
            return System.Math.Abs(f);
        }

        public static float Floor(float f)
        {
            return (float)System.Math.Floor(f);
        }

        public static float Lerp(float a, float b, float t)
        {
            t = t < 0 ? 0 : (t > 1 ? 1 : t);
            return a + (b - a) * t;
        }

        public static float PingPong(float t, float length)
        {
            float cycle = t % (2 * length);
            if (cycle < 0)
            {
                cycle += 2 * length;
            }
            return length - System.Math.Abs(cycle - length);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        // Both ends included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)generator.NextDouble();
        }

        // min included, max excluded; given the wrong way round, the two are swapped.
        public static int Range(int min, int max)
        {
            if (max < min)
            {
                int swap = min;
                min = max;
                max = swap;
            }
            return max == min ? min : min + generator.Next(max - min);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        /// <summary>
        /// Always the fixed 0.02 s frame here, unlike Unity, where deltaTime is the measured length
        /// of the last frame.
        /// </summary>
        public static float deltaTime { get { return Engine.FrameTime; } }
    }

    public static class Screen
    {
        public static int width { get; internal set; }

        public static int height { get; internal set; }
    }
}
