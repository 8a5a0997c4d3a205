// Stand-in for the Unity engine's physics: whether two colliders overlap, for the trigger and
// collision messages. Boxes are oriented by their object's rotation; spheres take the largest scale.
using System;
using UnityEngine;

namespace UnityStandIn
{
    /// <summary>
    /// Overlap reads only the current transforms: two spheres by centre distance, a sphere and a
    /// box by the box point closest to the sphere's centre, and two boxes by separating axes.
    /// </summary>
    internal static class Geometry
    {
        private struct Box
        {
            public Vector3 mCenter;
            public Vector3[] mAxes;
            public float[] mHalf;
        }

        internal static bool Overlap(Collider a, Collider b)
        {
            if (a is SphereCollider lSphereA && b is SphereCollider lSphereB)
                return Vector3.Distance(a.transform.position, b.transform.position) <= Radius(lSphereA) + Radius(lSphereB);
            if (a is SphereCollider lSphere && b is BoxCollider lBox)
                return SphereBox(lSphere, lBox);
            if (a is BoxCollider lBoxA && b is SphereCollider lSphereC)
                return SphereBox(lSphereC, lBoxA);
            if (a is BoxCollider lBoxB && b is BoxCollider lBoxC)
                return BoxBox(ToBox(lBoxB), ToBox(lBoxC));
            // Pairs with any other collider type never overlap here, while Unity's physics would
            // test them.
            return false;
        }

        private static float Radius(SphereCollider pSphere)
        {
            Vector3 s = pSphere.transform.LossyScale();
            return pSphere.radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
        }

        private static Box ToBox(BoxCollider pBox)
        {
            Transform t = pBox.transform;
            Vector3 s = Vector3.Scale(t.LossyScale(), pBox.size);
            return new Box
            {
                mCenter = t.position,
                mAxes = new[] { t.rotation * new Vector3(1, 0, 0), t.rotation * new Vector3(0, 1, 0), t.rotation * new Vector3(0, 0, 1) },
                mHalf = new[] { Math.Abs(s.x) / 2, Math.Abs(s.y) / 2, Math.Abs(s.z) / 2 }
            };
        }

        private static bool SphereBox(SphereCollider pSphere, BoxCollider pBox)
        {
            Box lBox = ToBox(pBox);
            Vector3 d = pSphere.transform.position - lBox.mCenter;
            Vector3 lClosest = lBox.mCenter;
            for (int i = 0; i < 3; i++)
            {
                float lAlong = Math.Clamp(Vector3.Dot(d, lBox.mAxes[i]), -lBox.mHalf[i], lBox.mHalf[i]);
                lClosest = lClosest + lBox.mAxes[i] * lAlong;
            }
            return Vector3.Distance(lClosest, pSphere.transform.position) <= Radius(pSphere);
        }

        // Separating axes: the three axes of each box and the nine cross products.
        private static bool BoxBox(Box a, Box b)
        {
            Vector3 d = b.mCenter - a.mCenter;
            for (int i = 0; i < 15; i++)
            {
                Vector3 lAxis = i < 3 ? a.mAxes[i] : i < 6 ? b.mAxes[i - 3] : Vector3.Cross(a.mAxes[(i - 6) / 3], b.mAxes[(i - 6) % 3]);
                if (lAxis.magnitude < 1E-6f)
                    continue;
                float ra = 0f, rb = 0f;
                for (int k = 0; k < 3; k++)
                {
                    ra += a.mHalf[k] * Math.Abs(Vector3.Dot(a.mAxes[k], lAxis));
                    rb += b.mHalf[k] * Math.Abs(Vector3.Dot(b.mAxes[k], lAxis));
                }
                if (Math.Abs(Vector3.Dot(d, lAxis)) > ra + rb)
                    return false;
            }
            return true;
        }
    }
}
