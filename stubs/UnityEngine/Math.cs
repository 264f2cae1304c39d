// Stand-in for the Unity engine, which is not rebuilt: vectors, Mathf and Rect.
using System;

namespace UnityEngine {
    public struct Vector2 {
        public float x;
        public float y;

        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator -(Vector2 a, Vector2 b) {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        public static Vector2 operator *(Vector2 a, float d) {
            return new Vector2(a.x * d, a.y * d);
        }

        public static float Distance(Vector2 a, Vector2 b) {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
        }

        // In degrees, 0 to 180; a zero vector counts as square to any other.
        public static float Angle(Vector2 from, Vector2 to) {
            float lengths = Distance(from, new Vector2()) * Distance(to, new Vector2());
            // A zero vector gives 90 here, where Unity gives 0.
            float cos = lengths == 0 ? 0 : (from.x * to.x + from.y * to.y) / lengths;
            return (float)(Math.Acos(Math.Max(-1, Math.Min(1, cos))) * 180 / Math.PI);
        }

        public override string ToString() {
            return string.Format("({0:F2}, {1:F2})", x, y);
        }
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() {
            return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public static class Mathf {
        public const float Deg2Rad = (float)(Math.PI / 180);

        public static float Sin(float f) {
            return (float)Math.Sin(f);
        }

        public static float Cos(float f) {
            return (float)Math.Cos(f);
        }

        public static float Min(float a, float b) {
            return Math.Min(a, b);
        }

        public static int Min(int a, int b) {
            return Math.Min(a, b);
        }
    }

    public struct Rect {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height) {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }
}
