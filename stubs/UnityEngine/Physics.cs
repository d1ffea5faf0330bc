// A stand-in for the Unity engine, written from this project's callers: box colliders, bodies,
// rays from the camera and the ray cast that the touch buttons use.
using System;

namespace UnityEngine
{
    /// <summary>A box of size, centred on its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal float Min(int axis) => transform.position[axis] - size[axis] / 2;
        internal float Max(int axis) => transform.position[axis] + size[axis] / 2;

        internal bool Overlaps(Collider other)
        {
            for (int axis = 0; axis < 3; axis++)
            {
                if (Max(axis) <= other.Min(axis) || other.Max(axis) <= Min(axis)) return false;
            }
            return true;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public float drag;

        public void AddForce(Vector3 force) => velocity = velocity + force * (Time.deltaTime / mass);
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public class Camera : Behaviour
    {
        /// <summary>A ray from the camera's position moved by (p.x, p.y), pointing along +z.</summary>
        public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position + new Vector3(p.x, p.y, 0), new Vector3(0, 0, 1));
    }

    public static class Physics
    {
        /// <summary>Hits the nearest active collider that the ray passes through.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (Collider c in Host.Colliders())
            {
                float enter = 0f, leave = float.MaxValue;
                for (int axis = 0; axis < 3 && enter <= leave; axis++)
                {
                    float o = ray.origin[axis], d = ray.direction[axis];
                    if (d == 0f)
                    {
                        if (o < c.Min(axis) || o > c.Max(axis)) leave = -1f;
                        continue;
                    }
                    float t1 = (c.Min(axis) - o) / d, t2 = (c.Max(axis) - o) / d;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    leave = Math.Min(leave, Math.Max(t1, t2));
                }
                if (enter <= leave && enter < nearest)
                {
                    nearest = enter;
                    hitInfo = new RaycastHit { collider = c, point = ray.origin + ray.direction * enter };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
