// Stand-in for the Unity engine: vectors, quaternions, colours, Mathf and Random.
using System;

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
    }

    /// <summary>
    /// Unlike Unity, this Vector3 defines no == or != operator, so comparing two vectors that way
    /// does not compile here. In Unity, two vectors count as equal when their difference is within
    /// a small tolerance.
    /// </summary>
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

        public static Vector3 up { get { return new Vector3(0, 1, 0); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public Vector3 normalized
        {
            get
            {
                float m = magnitude;
                return m > 1E-05f ? this / m : zero;
            }
        }

        public void Set(float newX, float newY, float newZ)
        {
            x = newX;
            y = newY;
            z = newZ;
        }

        /// <summary>
        /// This is internal here, so game code cannot call it, whereas Unity's Vector3.Scale is
        /// public.
        /// </summary>
        internal static Vector3 Scale(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 lDelta = target - current;
            float lDistance = lDelta.magnitude;
            if (lDistance <= maxDistanceDelta || lDistance == 0f)
                return target;
            return current + lDelta / lDistance * maxDistanceDelta;
        }

        public static float Angle(Vector3 from, Vector3 to)
        {
            float lDenominator = from.magnitude * to.magnitude;
            if (lDenominator < 1E-15f)
                return 0f;
            float lCos = Math.Clamp(Dot(from, to) / lDenominator, -1f, 1f);
            return (float)(Math.Acos(lCos) * 180.0 / Math.PI);
        }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        public static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static Vector3 operator *(float d, Vector3 a) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
    }

    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public void Set(float newX, float newY, float newZ, float newW)
        {
            x = newX;
            y = newY;
            z = newZ;
            w = newW;
        }

        public static Vector4 MoveTowards(Vector4 current, Vector4 target, float maxDistanceDelta)
        {
            Vector4 d = new Vector4(target.x - current.x, target.y - current.y, target.z - current.z, target.w - current.w);
            float lDistance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z + d.w * d.w);
            if (lDistance <= maxDistanceDelta || lDistance == 0f)
                return target;
            float f = maxDistanceDelta / lDistance;
            return new Vector4(current.x + d.x * f, current.y + d.y * f, current.z + d.z * f, current.w + d.w * f);
        }
    }

    /// <summary>
    /// Unlike Unity, which treats two quaternions as equal when their dot product is close to one,
    /// this struct defines no == or != operator.
    /// </summary>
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

        private const double Rad = Math.PI / 180.0;

        // Unity's order: z first, then x, then y.
        public static Quaternion Euler(float x, float y, float z)
        {
            return AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));
        }

        /// <summary>
        /// AngleAxis, Inverse, LookRotation and FromToRotation are internal in this stub, while
        /// Unity makes all four public to game code.
        /// </summary>
        internal static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            Vector3 n = axis.normalized;
            double h = angle * Rad / 2;
            float s = (float)Math.Sin(h);
            return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(h));
        }

        public Vector3 eulerAngles
        {
            get
            {
                // Rotation matrix entries of R = Ry * Rx * Rz.
                double m12 = 2 * (y * z - w * x);
                double m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
                double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
                double m20 = 2 * (x * z - w * y), m00 = 1 - 2 * (y * y + z * z);
                double ex = Math.Asin(Math.Clamp(-m12, -1, 1));
                double ey, ez;
                if (Math.Cos(ex) > 1E-6)
                {
                    ey = Math.Atan2(m02, m22);
                    ez = Math.Atan2(m10, m11);
                }
                else
                {
                    ey = Math.Atan2(-m20, m00);
                    ez = 0;
                }
                return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
            }
        }

        private static float Degrees(double radians)
        {
            double d = radians / Rad % 360.0;
            if (d < 0)
                d += 360.0;
            return d >= 359.9999 ? 0f : (float)d;
        }

        internal static Quaternion Inverse(Quaternion q)
        {
            return new Quaternion(-q.x, -q.y, -q.z, q.w);
        }

        internal static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            Vector3 f = forward.normalized;
            // A zero forward vector gives identity. Unity also returns identity there, but it logs
            // a message about the zero viewing vector.
            if (f.magnitude == 0f)
                return identity;
            Vector3 r = Vector3.Cross(upwards, f).normalized;
            if (r.magnitude == 0f)
                r = Vector3.Cross(new Vector3(0, 0, 1), f).normalized;
            Vector3 u = Vector3.Cross(f, r);
            return FromMatrix(r.x, u.x, f.x, r.y, u.y, f.y, r.z, u.z, f.z);
        }

        internal static Quaternion FromToRotation(Vector3 from, Vector3 to)
        {
            Vector3 a = from.normalized, b = to.normalized;
            float d = Vector3.Dot(a, b);
            if (d < -0.999999f)
            {
                Vector3 lAxis = Vector3.Cross(new Vector3(0, 1, 0), a);
                if (lAxis.magnitude < 1E-6f)
                    lAxis = Vector3.Cross(new Vector3(0, 0, 1), a);
                return AngleAxis(180f, lAxis);
            }
            Vector3 c = Vector3.Cross(a, b);
            return Normalize(new Quaternion(c.x, c.y, c.z, 1 + d));
        }

        private static Quaternion FromMatrix(float m00, float m01, float m02, float m10, float m11, float m12, float m20, float m21, float m22)
        {
            double t = m00 + m11 + m22;
            Quaternion q;
            if (t > 0)
            {
                double s = Math.Sqrt(t + 1) * 2;
                q = new Quaternion((float)((m21 - m12) / s), (float)((m02 - m20) / s), (float)((m10 - m01) / s), (float)(0.25 * s));
            }
            else if (m00 > m11 && m00 > m22)
            {
                double s = Math.Sqrt(1 + m00 - m11 - m22) * 2;
                q = new Quaternion((float)(0.25 * s), (float)((m01 + m10) / s), (float)((m02 + m20) / s), (float)((m21 - m12) / s));
            }
            else if (m11 > m22)
            {
                double s = Math.Sqrt(1 + m11 - m00 - m22) * 2;
                q = new Quaternion((float)((m01 + m10) / s), (float)(0.25 * s), (float)((m12 + m21) / s), (float)((m02 - m20) / s));
            }
            else
            {
                double s = Math.Sqrt(1 + m22 - m00 - m11) * 2;
                q = new Quaternion((float)((m02 + m20) / s), (float)((m12 + m21) / s), (float)(0.25 * s), (float)((m10 - m01) / s));
            }
            return Normalize(q);
        }

        private static Quaternion Normalize(Quaternion q)
        {
            float m = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return m == 0f ? identity : new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            double lCos = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (lCos < 0)
            {
                b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
                lCos = -lCos;
            }
            double ka, kb;
            if (lCos > 0.9995)
            {
                ka = 1 - t;
                kb = t;
            }
            else
            {
                double lAngle = Math.Acos(lCos), lSin = Math.Sin(lAngle);
                ka = Math.Sin((1 - t) * lAngle) / lSin;
                kb = Math.Sin(t * lAngle) / lSin;
            }
            return Normalize(new Quaternion((float)(ka * a.x + kb * b.x), (float)(ka * a.y + kb * b.y), (float)(ka * a.z + kb * b.z), (float)(ka * a.w + kb * b.w)));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = 2f * Vector3.Cross(u, v);
            return v + q.w * t + Vector3.Cross(u, t);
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

        public static Color black { get { return new Color(0, 0, 0, 1); } }

        public static Color white { get { return new Color(1, 1, 1, 1); } }

        public static Color red { get { return new Color(1, 0, 0, 1); } }

        public static Color green { get { return new Color(0, 1, 0, 1); } }

        public static Color blue { get { return new Color(0, 0, 1, 1); } }

        public static Color magenta { get { return new Color(1, 0, 1, 1); } }

        public static implicit operator Vector4(Color c)
        {
            return new Vector4(c.r, c.g, c.b, c.a);
        }

        public static implicit operator Color(Vector4 v)
        {
            return new Color(v.x, v.y, v.z, v.w);
        }
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public const float Rad2Deg = 57.29578f;

        public static float MoveTowards(float current, float target, float maxDelta)
        {
            if (Math.Abs(target - current) <= maxDelta)
                return target;
            // Math.Sign gives 0 for a zero difference, where Unity's Mathf.Sign gives 1. So with a
            // negative maxDelta and current equal to target, this stub returns current while Unity
            // moves it by maxDelta.
            return current + Math.Sign(target - current) * maxDelta;
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f, MidpointRounding.ToEven);
        }

        public static float Acos(float f)
        {
            return (float)Math.Acos(f);
        }
    }

    public static class Random
    {
        private static System.Random sGenerator = new System.Random();

        public static void InitState(int seed)
        {
            // This uses System.Random, so a given seed yields a different sequence from Unity's
            // generator.
            sGenerator = new System.Random(seed);
        }

        // The upper bound is left out, as Unity does for whole numbers.
        public static int Range(int min, int max)
        {
            return max > min ? sGenerator.Next(min, max) : min;
        }

        public static float Range(float min, float max)
        {
            // NextDouble stays below 1, so the result lies in [min, max) up to float rounding,
            // while Unity's float Range includes max.
            return min + (float)sGenerator.NextDouble() * (max - min);
        }
    }
}
