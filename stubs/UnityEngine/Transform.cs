// Stand-in for the Unity engine: Transform, the hierarchy with local values and the world values
// worked out through the parents.
using System.Collections;
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
    /// <summary>
    /// World position and rotation are worked out up the parent chain on every read, and setting
    /// them solves back to local values through the parent.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform mParent;
        internal readonly List<Transform> mChildren = new List<Transform>();
        private Vector3 mLocalPosition;
        private Quaternion mLocalRotation = Quaternion.identity;
        private Vector3 mLocalScale = new Vector3(1, 1, 1);

        internal Transform()
        {
        }

        internal void CopyLocal(Transform pSource, Transform pParent)
        {
            mLocalPosition = pSource.mLocalPosition;
            mLocalRotation = pSource.mLocalRotation;
            mLocalScale = pSource.mLocalScale;
            mParent = pParent;
            if (pParent != null)
                pParent.mChildren.Add(this);
        }

        public Transform parent
        {
            get { return mParent; }
            set
            {
                // Keeps world position and rotation but leaves the local scale as it was, so world
                // scale changes under a scaled parent; Unity's parent setter also adjusts local
                // scale to keep the world scale.
                Vector3 lPosition = position;
                Quaternion lRotation = rotation;
                bool lWas = gameObject.activeInHierarchy;
                if (mParent != null)
                    mParent.mChildren.Remove(this);
                mParent = value;
                if (value != null)
                    value.mChildren.Add(this);
                position = lPosition;
                rotation = lRotation;
                Player.ActivityChanged(gameObject, lWas);
            }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.mParent != null)
                    t = t.mParent;
                return t;
            }
        }

        public Vector3 localScale
        {
            get { return mLocalScale; }
            set { mLocalScale = value; }
        }

        /// <summary>
        /// Multiplies the local scales axis by axis and ignores the ancestors' rotations; Unity's
        /// lossyScale takes them into account, so the two differ when a rotated ancestor has
        /// unequal scale.
        /// </summary>
        internal Vector3 LossyScale()
        {
            Vector3 s = mLocalScale;
            for (Transform t = mParent; t != null; t = t.mParent)
                s = Vector3.Scale(s, t.mLocalScale);
            return s;
        }

        public Vector3 position
        {
            get
            {
                if (mParent == null)
                    return mLocalPosition;
                return mParent.rotation * Vector3.Scale(mParent.LossyScale(), mLocalPosition) + mParent.position;
            }
            set
            {
                if (mParent == null)
                {
                    mLocalPosition = value;
                    return;
                }
                Vector3 lLocal = Quaternion.Inverse(mParent.rotation) * (value - mParent.position);
                Vector3 s = mParent.LossyScale();
                mLocalPosition = new Vector3(Divide(lLocal.x, s.x), Divide(lLocal.y, s.y), Divide(lLocal.z, s.z));
            }
        }

        private static float Divide(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        public Quaternion rotation
        {
            get { return mParent == null ? mLocalRotation : mParent.rotation * mLocalRotation; }
            set { mLocalRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 right
        {
            get { return rotation * new Vector3(1, 0, 0); }
            set { rotation = Quaternion.FromToRotation(new Vector3(1, 0, 0), value); }
        }

        public Vector3 forward
        {
            get { return rotation * new Vector3(0, 0, 1); }
            set { rotation = Quaternion.LookRotation(value, Vector3.up); }
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = q * (position - point) + point;
            rotation = q * rotation;
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 lDirection = worldPosition - position;
            if (lDirection.magnitude > 0f)
                rotation = Quaternion.LookRotation(lDirection, Vector3.up);
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(mChildren).GetEnumerator();
        }
    }
}
