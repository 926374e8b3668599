// Stand-in for Unity's Transform (UnityEngine is not available here): a parent/child hierarchy
// with local position, rotation and scale, and world values derived through the parents.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.parentTransform != null)
                    t = t.parentTransform;
                return t;
            }
        }

        /// <summary>Moves this object under a new parent, keeping its world placement when asked.</summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null)
                newParent.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                localScale = newParent == null ? scale : Divide(scale, newParent.lossyScale);
            }
            Engine.OnActivationChanged(gameObject);
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            // This matches Unity only when no object in the chain is rotated against a parent with
            // non-uniform scale. For example, a child turned 90° about z under a parent scaled
            // (2,1,1) maps (1,0,0) to (0,2,0) here, but to (0,1,0) in Unity.
            return position + rotation * Vector3.Scale(lossyScale, p);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            return Divide(Quaternion.Inverse(rotation) * (p - position), lossyScale);
        }

        private static Vector3 Divide(Vector3 v, Vector3 s)
        {
            return new Vector3(s.x == 0f ? 0f : v.x / s.x, s.y == 0f ? 0f : v.y / s.y, s.z == 0f ? 0f : v.z / s.z);
        }

        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            Quaternion r = Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
            if (relativeTo == Space.World)
                rotation = r * rotation;
            else
                localRotation = localRotation * r;
        }

        /// <summary>The legacy form: turns the object about an axis through its own position.</summary>
        public void RotateAround(Vector3 axis, float angle)
        {
            rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }

        public int GetChildCount()
        {
            return children.Count;
        }

        public Transform GetChild(int index)
        {
            // A bad index throws the list's ArgumentOutOfRangeException here; Unity throws its own
            // out-of-bounds exception.
            return children[index];
        }

        /// <summary>Finds a child by name; a path with '/' goes down several levels.</summary>
        public Transform Find(string name)
        {
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.children)
                    if (child.gameObject.name == part && !child.destroyed)
                    {
                        next = child;
                        break;
                    }
                if (next == null)
                    return null;
                current = next;
            }
            return current;
        }
    }
}
