// Stand-in for Unity (not Unity): vectors, a z-only quaternion, Mathf, Color and Random.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float k) => new Vector2(a.x * k, a.y * k);
        public static Vector2 operator /(Vector2 a, float k) => new Vector2(a.x / k, a.y / k);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector4(Vector2 v) => new Vector4(v.x, v.y, 0, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
        public static Vector3 operator /(Vector3 a, float k) => new Vector3(a.x / k, a.y / k, a.z / k);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 MoveTowards(Vector3 from, Vector3 to, float step)
        {
            var d = to - from;
            float m = d.magnitude;
            return m <= step || m == 0 ? to : from + d / m * step;
        }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    // Holds only the angle about z, in degrees.
    public struct Quaternion
    {
        internal float angle;
        internal Quaternion(float angle) { this.angle = angle; }
        /// <summary>
        /// Euler reads only the z angle of its argument and drops x and y, whereas Unity builds a
        /// full 3D rotation from all three.
        /// </summary>
        public static Quaternion Euler(Vector3 e) => new Quaternion(e.z);
        public Vector3 eulerAngles => new Vector3(0, 0, ((angle % 360) + 360) % 360);
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            float turn = ((b.angle - a.angle) % 360 + 540) % 360 - 180;
            return new Quaternion(a.angle + turn * Math.Clamp(t, 0f, 1f));
        }
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            float r = q.angle * Mathf.Deg2Rad, c = MathF.Cos(r), s = MathF.Sin(r);
            return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
        }
    }

    public static class Mathf
    {
        public const float Rad2Deg = 180f / MathF.PI;
        public const float Deg2Rad = MathF.PI / 180f;
        public static float Atan2(float y, float x) => MathF.Atan2(y, x);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color green => new Color(0, 1, 0, 1);
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        // The upper bound is exclusive.
        public static int RandomRange(int min, int max) => rng.Next(min, max);
    }
}
