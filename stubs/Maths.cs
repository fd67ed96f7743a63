// Stand-in for part of the Unity engine's API, not the engine: vectors, rotations, matrices and
// Mathf in Unity's left-handed, y-up, z-forward world, written from the documented behaviour.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero { get { return new Vector2(0, 0); } }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }

        internal float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }
        public float sqrMagnitude { get { return x * x + y * y + z * z; } }

        public Vector3 normalized
        {
            get
            {
                float length = magnitude;
                return length > 1e-5f ? this / length : zero;
            }
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static float Dot(Vector3 lhs, Vector3 rhs)
        {
            return lhs.x * rhs.x + lhs.y * rhs.y + lhs.z * rhs.z;
        }

        internal static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        internal static Vector3 Scale(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }

        internal static Vector3 Unscale(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

        /// <summary>Equal within 1e-5.</summary>
        public static bool operator ==(Vector3 lhs, Vector3 rhs) { return (lhs - rhs).sqrMagnitude < 1e-10f; }
        public static bool operator !=(Vector3 lhs, Vector3 rhs) { return !(lhs == rhs); }
        public override bool Equals(object other) { return other is Vector3 v && this == v; }
        public override int GetHashCode() { return (x, y, z).GetHashCode(); }
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static float Dot(Vector4 a, Vector4 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        }

        public static Vector4 operator *(Vector4 a, float d) { return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d); }
        public static implicit operator Vector4(Vector3 v) { return new Vector4(v.x, v.y, v.z, 0); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        internal Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        internal static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        static Quaternion AngleAxis(float degrees, float ax, float ay, float az)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        /// <summary>Turns z degrees about z, then x about x, then y about y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return Multiply(Multiply(AngleAxis(y, 0, 1, 0), AngleAxis(x, 1, 0, 0)), AngleAxis(z, 0, 0, 1));
        }

        public static Quaternion Euler(Vector3 euler)
        {
            return Euler(euler.x, euler.y, euler.z);
        }

        /// <summary>Read back in 0..360, for the order that Euler builds.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                Quaternion q = Normalized();
                // The rotation matrix's entries that the z-x-y order leaves readable.
                double m12 = 2 * (q.y * q.z - q.w * q.x);
                double m10 = 2 * (q.x * q.y + q.w * q.z), m11 = 1 - 2 * (q.x * q.x + q.z * q.z);
                double m02 = 2 * (q.x * q.z + q.w * q.y), m22 = 1 - 2 * (q.x * q.x + q.y * q.y);
                double m00 = 1 - 2 * (q.y * q.y + q.z * q.z), m20 = 2 * (q.x * q.z - q.w * q.y);
                double ex = Math.Asin(Math.Max(-1, Math.Min(1, -m12)));
                double ey, ez;
                if (Math.Abs(m12) < 0.999999)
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
            set { this = Euler(value); }
        }

        static float Degrees(double radians)
        {
            double degrees = radians * 180 / Math.PI % 360;
            return (float)(degrees < 0 ? degrees + 360 : degrees);
        }

        /// <summary>Faces forward with y up.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            Vector3 f = forward.normalized;
            // A zero forward vector gives identity here without any message, whereas Unity also
            // logs that the look rotation viewing vector is zero.
            if (f.sqrMagnitude == 0) return identity;
            Vector3 r = Vector3.Cross(Vector3.up, f).normalized;
            if (r.sqrMagnitude == 0) r = new Vector3(1, 0, 0);
            Vector3 u = Vector3.Cross(f, r);
            return FromColumns(r, u, f);
        }

        static Quaternion FromColumns(Vector3 c0, Vector3 c1, Vector3 c2)
        {
            float trace = c0.x + c1.y + c2.z;
            Quaternion q;
            if (trace > 0)
            {
                float s = (float)Math.Sqrt(trace + 1) * 2;
                q = new Quaternion((c1.z - c2.y) / s, (c2.x - c0.z) / s, (c0.y - c1.x) / s, s / 4);
            }
            else if (c0.x > c1.y && c0.x > c2.z)
            {
                float s = (float)Math.Sqrt(1 + c0.x - c1.y - c2.z) * 2;
                q = new Quaternion(s / 4, (c1.x + c0.y) / s, (c2.x + c0.z) / s, (c1.z - c2.y) / s);
            }
            else if (c1.y > c2.z)
            {
                float s = (float)Math.Sqrt(1 + c1.y - c0.x - c2.z) * 2;
                q = new Quaternion((c1.x + c0.y) / s, s / 4, (c2.y + c1.z) / s, (c2.x - c0.z) / s);
            }
            else
            {
                float s = (float)Math.Sqrt(1 + c2.z - c0.x - c1.y) * 2;
                q = new Quaternion((c2.x + c0.z) / s, (c2.y + c1.z) / s, s / 4, (c0.y - c1.x) / s);
            }
            return q.Normalized();
        }

        static float Dot(Quaternion a, Quaternion b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        }

        static float Clamp01(float t)
        {
            return Math.Max(0, Math.Min(1, t));
        }

        public static Quaternion Slerp(Quaternion from, Quaternion to, float t)
        {
            t = Clamp01(t);
            from = from.Normalized();
            to = to.Normalized();
            float cos = Dot(from, to);
            if (cos < 0)
            {
                cos = -cos;
                to = new Quaternion(-to.x, -to.y, -to.z, -to.w);
            }
            if (cos > 0.9995f) return Blend(from, to, 1 - t, t);
            double angle = Math.Acos(cos), sin = Math.Sin(angle);
            return Blend(from, to, (float)(Math.Sin((1 - t) * angle) / sin), (float)(Math.Sin(t * angle) / sin));
        }

        public static Quaternion Lerp(Quaternion from, Quaternion to, float t)
        {
            t = Clamp01(t);
            float sign = Dot(from, to) < 0 ? -1 : 1;
            return Blend(from, to, 1 - t, t * sign);
        }

        static Quaternion Blend(Quaternion a, Quaternion b, float wa, float wb)
        {
            return new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb).Normalized();
        }

        internal Quaternion Normalized()
        {
            float length = (float)Math.Sqrt(Dot(this, this));
            return length < 1e-12f ? identity : new Quaternion(x / length, y / length, z / length, w / length);
        }

        internal static Quaternion Inverse(Quaternion q)
        {
            return new Quaternion(-q.x, -q.y, -q.z, q.w);
        }

        internal static Quaternion Multiply(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            Vector3 axis = new Vector3(rotation.x, rotation.y, rotation.z);
            Vector3 t = Vector3.Cross(axis, point) * 2;
            return point + t * rotation.w + Vector3.Cross(axis, t);
        }
    }

    /// <summary>m[i] is row i % 4, column i / 4.</summary>
    public struct Matrix4x4
    {
        System.Numerics.Matrix4x4 rows;

        public float this[int index]
        {
            get { return rows[index % 4, index / 4]; }
            set { rows[index % 4, index / 4] = value; }
        }

        public Matrix4x4 inverse
        {
            get
            {
                System.Numerics.Matrix4x4.Invert(rows, out System.Numerics.Matrix4x4 inverted);
                return new Matrix4x4 { rows = inverted };
            }
        }

        public Vector3 MultiplyPoint(Vector3 v)
        {
            Vector4 p = this * new Vector4(v.x, v.y, v.z, 1);
            return new Vector3(p.x / p.w, p.y / p.w, p.z / p.w);
        }

        public Vector3 MultiplyVector(Vector3 v)
        {
            Vector4 p = this * new Vector4(v.x, v.y, v.z, 0);
            return new Vector3(p.x, p.y, p.z);
        }

        public static Vector4 operator *(Matrix4x4 lhs, Vector4 v)
        {
            float Row(int r) { return lhs.rows[r, 0] * v.x + lhs.rows[r, 1] * v.y + lhs.rows[r, 2] * v.z + lhs.rows[r, 3] * v.w; }
            return new Vector4(Row(0), Row(1), Row(2), Row(3));
        }

        /// <summary>Places a camera: its rotation and position, z flipped, inverted.</summary>
        internal static Matrix4x4 WorldToCamera(Vector3 position, Quaternion rotation)
        {
            Matrix4x4 m = new Matrix4x4();
            Vector3[] axes = { rotation * new Vector3(1, 0, 0), rotation * new Vector3(0, 1, 0), rotation * new Vector3(0, 0, -1) };
            for (int c = 0; c < 3; c++)
            {
                m.rows[0, c] = axes[c].x;
                m.rows[1, c] = axes[c].y;
                m.rows[2, c] = axes[c].z;
            }
            m.rows[0, 3] = position.x;
            m.rows[1, 3] = position.y;
            m.rows[2, 3] = position.z;
            m.rows[3, 3] = 1;
            return m.inverse;
        }

        internal static Matrix4x4 Perspective(float fieldOfView, float aspect, float near, float far)
        {
            float f = 1 / (float)Math.Tan(fieldOfView * Math.PI / 360);
            Matrix4x4 m = new Matrix4x4();
            m.rows[0, 0] = f / aspect;
            m.rows[1, 1] = f;
            m.rows[2, 2] = -(far + near) / (far - near);
            m.rows[2, 3] = -2 * far * near / (far - near);
            m.rows[3, 2] = -1;
            return m;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float left, float top, float width, float height)
        {
            x = left;
            y = top;
            this.width = width;
            this.height = height;
        }

        internal bool Contains(float px, float py)
        {
            return px >= x && px < x + width && py >= y && py < y + height;
        }
    }

    public struct Bounds
    {
        public Vector3 extents { get; internal set; }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Sign(float f)
        {
            return f >= 0 ? 1 : -1;
        }

        /// <summary>Halves round to even.</summary>
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }

        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        static float Clamp01(float t)
        {
            return Math.Max(0, Math.Min(1, t));
        }

        public static float Lerp(float from, float to, float t)
        {
            return from + (to - from) * Clamp01(t);
        }

        /// <summary>Takes the short way across 360.</summary>
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = ((b - a) % 360 + 360) % 360;
            if (delta > 180) delta -= 360;
            return a + delta * Clamp01(t);
        }

        /// <summary>
        /// A critically damped spring toward target, stepped exactly over this frame's deltaTime;
        /// it settles in about smoothTime.
        /// </summary>
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
        {
            // This stub steps the spring with the exact exponential and stops there, while Unity
            // approximates the exponential with a polynomial and also has an optional maxSpeed
            // limit. When a step would carry the value past target, Unity returns target itself
            // and sets the velocity to match. Here no such clamp exists, so results differ
            // slightly frame by frame from Unity's.
            double omega = 2 / Math.Max(0.0001f, smoothTime), dt = Time.deltaTime;
            double offset = current - target, decay = Math.Exp(-omega * dt);
            double drift = currentVelocity + omega * offset;
            currentVelocity = (float)((currentVelocity - omega * drift * dt) * decay);
            return (float)(target + (offset + drift * dt) * decay);
        }
    }

    public static class Random
    {
        /// <summary>
        /// Seeded with a fixed value, so every run draws the same sequence of rotations and ranges.
        /// Unity seeds its generator with a different value each time the application starts.
        /// </summary>
        internal static System.Random source = new System.Random(1);

        /// <summary>Uniform over all rotations.</summary>
        public static Quaternion rotation
        {
            get
            {
                double u1 = source.NextDouble(), u2 = source.NextDouble() * 2 * Math.PI, u3 = source.NextDouble() * 2 * Math.PI;
                double a = Math.Sqrt(1 - u1), b = Math.Sqrt(u1);
                return new Quaternion((float)(a * Math.Sin(u2)), (float)(a * Math.Cos(u2)), (float)(b * Math.Sin(u3)), (float)(b * Math.Cos(u3)));
            }
        }

        /// <summary>The maximum is excluded; an empty range gives min.</summary>
        public static int Range(int min, int max)
        {
            return max > min ? source.Next(min, max) : min;
        }
    }
}
