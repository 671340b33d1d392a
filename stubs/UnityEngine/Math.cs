// Stand-in for the Unity engine: vectors, rotations, random numbers and ray casts against sphere colliders.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
    }

    /// <summary>This stand-in keeps a rotation as its Euler angles, in degrees.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        /// <summary>
        /// The angles are kept exactly as given, so eulerAngles can read back negative or above
        /// 360, unlike Unity, whose eulerAngles gives each angle between 0 and 360.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };

        /// <summary>Rotates about z, then x, then y, as Unity does.</summary>
        public static Vector3 operator *(Quaternion rotation, Vector3 v)
        {
            var r = rotation.eulerAngles * (MathF.PI / 180);
            v = new Vector3(v.x * MathF.Cos(r.z) - v.y * MathF.Sin(r.z), v.x * MathF.Sin(r.z) + v.y * MathF.Cos(r.z), v.z);
            v = new Vector3(v.x, v.y * MathF.Cos(r.x) - v.z * MathF.Sin(r.x), v.y * MathF.Sin(r.x) + v.z * MathF.Cos(r.x));
            return new Vector3(v.x * MathF.Cos(r.y) + v.z * MathF.Sin(r.y), v.y, v.z * MathF.Cos(r.y) - v.x * MathF.Sin(r.y));
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

        /// <summary>Lerp the shortest way round.</summary>
        public static float LerpAngle(float a, float b, float t) => Lerp(a, a + ((b - a) % 360 + 540) % 360 - 180, t);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The upper bound is left out; min when max &lt;= min.</summary>
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) => Cast(ray, maxDistance, out hit);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) => Cast(new Ray(origin, direction), float.PositiveInfinity, out hit);

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit) => Cast(new Ray(start, end - start), Vector3.Distance(start, end), out hit);

        /// <summary>The nearest collider of an active object that the ray enters; one that holds the start is not hit.</summary>
        static bool Cast(Ray ray, float maxDistance, out RaycastHit hit)
        {
            hit = default;
            foreach (var c in GameObject.active.SelectMany(g => g.components.OfType<Collider>()))
            {
                var o = ray.origin - c.transform.position;
                float b = o.x * ray.direction.x + o.y * ray.direction.y + o.z * ray.direction.z;
                float enter = -b - MathF.Sqrt(b * b - o.magnitude * o.magnitude + c.radius * c.radius);
                if (o.magnitude > c.radius && enter >= 0 && enter <= maxDistance)
                {
                    maxDistance = enter;
                    hit.collider = c;
                }
            }
            return hit.collider != null;
        }
    }
}
