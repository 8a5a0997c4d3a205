// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour). The lifecycle itself is driven by UnityStandIn.Player.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
    public class Object
    {
        internal bool mDestroyed;
        private string mName = "";

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName() { return mName; }

        internal virtual void SetName(string pName) { mName = pName; }

        public static void Destroy(Object obj)
        {
            if (obj != null)
                Player.QueueDestroy(obj);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject lObject = obj as GameObject ?? (obj as Component)?.gameObject;
            if (lObject != null)
                lObject.transform.root.gameObject.mKeepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Player.Instantiate(original, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Player.Instantiate(original, position, rotation);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] lFound = FindObjectsOfType<T>();
            return lFound.Length > 0 ? lFound[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> lFound = new List<T>();
            foreach (GameObject lObject in Player.LiveObjects())
            {
                if (!lObject.activeInHierarchy)
                    continue;
                if (lObject is T lSelf)
                    lFound.Add(lSelf);
                foreach (Component lComponent in lObject.mComponents)
                    if (lComponent is T lMatch && !lComponent.mDestroyed)
                        lFound.Add(lMatch);
            }
            return lFound.ToArray();
        }

        private static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.mDestroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
                return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            // This is plain reference equality, so a destroyed object's Equals(null) is false
            // here, while Unity's Equals treats a destroyed object as equal to null.
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> mComponents = new List<Component>();
        internal bool mActiveSelf = true;
        internal bool mKeepOnLoad;
        internal readonly long mId;
        private readonly Transform mTransform;

        public string tag { get; set; } = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            mId = Player.NextId();
            mTransform = new Transform();
            Player.Attach(this, mTransform);
            Player.Register(this);
        }

        public Transform transform { get { return mTransform; } }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = mTransform; t != null; t = t.parent)
                    if (!t.gameObject.mActiveSelf)
                        return false;
                return !mDestroyed;
            }
        }

        public void SetActive(bool value)
        {
            if (mActiveSelf == value)
                return;
            bool lWas = activeInHierarchy;
            mActiveSelf = value;
            Player.ActivityChanged(this, lWas);
        }

        public T GetComponent<T>()
        {
            foreach (Component lComponent in mComponents)
                if (lComponent is T lMatch && !lComponent.mDestroyed)
                    return lMatch;
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component lComponent = (Component)Activator.CreateInstance(componentType, true);
            Player.Attach(this, lComponent);
            return lComponent;
        }

        public static GameObject Find(string name)
        {
            // Leading slashes are trimmed, so "/A/B" matches a B under an A at any depth. In
            // Unity, a leading slash requires A to have no parent.
            string[] lPath = name.Trim('/').Split('/');
            List<GameObject> lObjects = Player.LiveObjects();
            for (int i = lObjects.Count - 1; i >= 0; i--)
            {
                GameObject lObject = lObjects[i];
                if (!lObject.activeInHierarchy)
                    continue;
                Transform t = lObject.transform;
                int j = lPath.Length - 1;
                while (j >= 0 && t != null && t.name == lPath[j])
                {
                    t = t.parent;
                    j--;
                }
                if (j < 0)
                    return lObject;
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined just gives no matches here, while Unity throws an
            // exception for it.
            return Player.LiveObjects().FindAll(o => o.activeInHierarchy && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject mGameObject;

        public GameObject gameObject { get { return mGameObject; } }

        public Transform transform { get { return mGameObject.transform; } }

        public string tag
        {
            get { return mGameObject.tag; }
            set { mGameObject.tag = value; }
        }

        public T GetComponent<T>()
        {
            return mGameObject.GetComponent<T>();
        }

        internal override string GetName() { return mGameObject.name; }

        internal override void SetName(string pName) { mGameObject.name = pName; }
    }

    public class Behaviour : Component
    {
        internal bool mEnabled = true;

        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled == value)
                    return;
                mEnabled = value;
                Player.EnabledChanged(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool mAwoken;
        internal bool mStarted;
        internal bool mEnableSent;
        internal readonly long mOrder = Player.NextId();

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Player.StartCoroutine(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            Player.Invoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Player.Invoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            Player.CancelInvoke(this, methodName);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float mSeconds;

        public WaitForSeconds(float seconds)
        {
            mSeconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}
