// Stand-in for the Unity player: the part of the engine that runs the scripts. It keeps every
// object, runs the lifecycle messages in Unity's order (Awake and OnEnable on activation, Start
// before the first update, FixedUpdate at a fixed step, Update, coroutines, Invoke, LateUpdate,
// destruction at the end of the frame), loads the scenes that the start registers, works out
// trigger contact after each fixed step, and takes the start's clicks and Escape key.
// Not Unity's API: it lives outside the UnityEngine namespaces.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityStandIn
{
    public static class Player
    {
        public const float FixedStep = 0.02f;

        private sealed class Routine
        {
            public MonoBehaviour mOwner;
            public IEnumerator mBody;
            public float mUntil;
            public int mFrame;
        }

        private sealed class Invocation
        {
            public MonoBehaviour mOwner;
            public string mMethod;
            public float mTime;
            public float mRepeat;
        }

        private static long sNextId;
        private static readonly List<GameObject> sObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
        private static readonly List<UnityEngine.Object> sToDestroy = new List<UnityEngine.Object>();
        private static readonly List<Routine> sRoutines = new List<Routine>();
        private static readonly List<Invocation> sInvocations = new List<Invocation>();
        private static readonly HashSet<(Collider, Collider)> sContacts = new HashSet<(Collider, Collider)>();
        private static readonly Dictionary<int, Action> sScenes = new Dictionary<int, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> sMessages = new Dictionary<(Type, string), MethodInfo>();
        private static int sDefer;
        private static int sPendingLevel = -1;
        /// <summary>
        /// These hold the FrameCount at which Escape or a tap counts; Click and PressEscape store
        /// FrameCount + 1 because Frame raises the count before anything reads it.
        /// </summary>
        private static int sEscapeFrame = -1;
        private static int sTapFrame = -1;
        private static double sFixedTime;
        private static double sTime;

        public static string DataFolder { get; private set; }
        public static int LoadedLevel { get; private set; }
        public static int FrameCount { get; private set; }
        public static bool QuitRequested { get; set; }
        public static TextWriter Output { get; set; } = Console.Out;
        public static TextWriter Log { get; set; } = TextWriter.Null;
        public static List<string> Errors { get; } = new List<string>();

        internal static bool EscapeDown { get { return FrameCount == sEscapeFrame; } }
        internal static bool Tapped { get { return FrameCount == sTapFrame; } }
        internal static bool Released { get { return sTapFrame >= 0 && FrameCount == sTapFrame + 1; } }

        internal static long NextId() { return ++sNextId; }

        public static List<GameObject> LiveObjects() { return sObjects; }

        /// <summary>A fresh player, as at the start of a process: no objects, the clock at 0, and the
        /// PlayerPrefs and persistentDataPath of the given data folder.</summary>
        public static void Reset(string pDataFolder)
        {
            foreach (GameObject lObject in sObjects)
            {
                lObject.mDestroyed = true;
                foreach (Component lComponent in lObject.mComponents)
                    lComponent.mDestroyed = true;
            }
            sObjects.Clear();
            sBehaviours.Clear();
            sToDestroy.Clear();
            sRoutines.Clear();
            sInvocations.Clear();
            sContacts.Clear();
            sScenes.Clear();
            Errors.Clear();
            sPendingLevel = sEscapeFrame = sTapFrame = -1;
            sFixedTime = sTime = 0;
            FrameCount = LoadedLevel = 0;
            QuitRequested = false;
            Time.sTime = Time.sDeltaTime = Time.sLevelLoadTime = Time.sRealtime = 0f;
            Time.timeScale = 1f;
            DataFolder = Path.GetFullPath(pDataFolder);
            Directory.CreateDirectory(DataFolder);
            PlayerPrefs.Open(Path.Combine(DataFolder, "PlayerPrefs.json"));
        }

        public static void RegisterScene(int pIndex, Action pBuild)
        {
            sScenes[pIndex] = pBuild;
        }

        internal static void RequestLevel(int pIndex)
        {
            sPendingLevel = pIndex;
        }

        /// <summary>Loads a scene now: every object not kept by DontDestroyOnLoad goes, the scene's
        /// builder makes its objects, then each active one gets Awake and OnEnable, and
        /// OnApplicationPause(false).</summary>
        public static void LoadLevel(int pIndex)
        {
            foreach (GameObject lObject in sObjects.ToArray())
                if (lObject.transform.parent == null && !lObject.mKeepOnLoad)
                    DestroyNow(lObject);
            sObjects.RemoveAll(o => o.mDestroyed);
            LoadedLevel = pIndex;
            Time.sLevelLoadTime = Time.sTime;
            sDefer++;
            try
            {
                sScenes[pIndex]();
            }
            finally
            {
                sDefer--;
            }
            List<MonoBehaviour> lWoken = new List<MonoBehaviour>();
            foreach (GameObject lObject in sObjects.ToArray())
                if (lObject.activeInHierarchy)
                    lWoken.AddRange(Wake(lObject));
            foreach (MonoBehaviour lBehaviour in lWoken)
                Send(lBehaviour, "OnApplicationPause", false);
        }

        /// <summary>One frame of pDeltaTime seconds of real time.</summary>
        public static void Frame(float pDeltaTime)
        {
            FrameCount++;
            Time.sRealtime += pDeltaTime;
            RunStarts();
            double lTarget = sTime + pDeltaTime * Time.timeScale;
            // Runs every fixed step due up to the scaled target, with no cap like Unity's maximum
            // allowed timestep, so one long frame runs many FixedUpdates. From time 0, Frame(0.05)
            // gives steps at 0.02 and 0.04, and the next Frame(0.05) gives 0.06, 0.08 and 0.10;
            // the tolerance lets 0.10 through despite float error.
            while (sFixedTime + FixedStep <= lTarget + 1E-7)
            {
                sFixedTime += FixedStep;
                Time.sTime = (float)sFixedTime;
                Time.sDeltaTime = FixedStep;
                foreach (MonoBehaviour lBehaviour in Running())
                    Send(lBehaviour, "FixedUpdate");
                Contacts();
            }
            sTime = lTarget;
            Time.sTime = (float)sTime;
            Time.sDeltaTime = pDeltaTime * Time.timeScale;
            foreach (MonoBehaviour lBehaviour in Running())
                Send(lBehaviour, "Update");
            RunInvocations();
            RunRoutines();
            foreach (MonoBehaviour lBehaviour in Running())
                Send(lBehaviour, "LateUpdate");
            FlushDestroy();
            PlayerPrefs.Save();
            if (sPendingLevel >= 0)
            {
                int lLevel = sPendingLevel;
                sPendingLevel = -1;
                LoadLevel(lLevel);
            }
        }

        /// <summary>Runs frames of pFrameTime seconds until pSeconds of real time have passed.</summary>
        public static void Wait(float pSeconds, float pFrameTime)
        {
            // Wait(1, 0.25) runs four frames; the tolerance stops float error in the summed frame
            // times from adding a stray frame.
            for (float t = 0f; t < pSeconds - 1E-4f && !QuitRequested; t += pFrameTime)
                Frame(pFrameTime);
        }

        /// <summary>A tap on an object, as Unity reports a click on a GUIElement or a collider:
        /// OnMouseDown and OnMouseUpAsButton to its enabled scripts.</summary>
        public static void Click(GameObject pObject)
        {
            // Sends both messages at once, outside any frame, and needs no collider, where Unity
            // sends OnMouseDown on press and OnMouseUpAsButton on release in a later frame. Input
            // sees the press in the next Frame and the release in the one after.
            sTapFrame = FrameCount + 1;
            foreach (MonoBehaviour lBehaviour in Behaviours(pObject))
                if (lBehaviour.mEnabled && pObject.activeInHierarchy)
                    Send(lBehaviour, "OnMouseDown");
            foreach (MonoBehaviour lBehaviour in Behaviours(pObject))
                if (lBehaviour.mEnabled && pObject.activeInHierarchy)
                    Send(lBehaviour, "OnMouseUpAsButton");
        }

        /// <summary>The Escape key (Android's back key), down for the next frame.</summary>
        public static void PressEscape()
        {
            sEscapeFrame = FrameCount + 1;
        }

        public static void Quit()
        {
            // Only OnApplicationQuit is sent, to awoken scripts; unlike a quitting Unity player,
            // no OnDisable or OnDestroy follows and no object is destroyed.
            foreach (MonoBehaviour lBehaviour in sBehaviours.ToArray())
                if (lBehaviour.mAwoken && !lBehaviour.mDestroyed)
                    Send(lBehaviour, "OnApplicationQuit");
            PlayerPrefs.Save();
        }

        private static IEnumerable<MonoBehaviour> Behaviours(GameObject pObject)
        {
            return pObject.mComponents.OfType<MonoBehaviour>().Where(b => !b.mDestroyed).ToArray();
        }

        private static IEnumerable<MonoBehaviour> Running()
        {
            foreach (MonoBehaviour lBehaviour in sBehaviours.ToArray())
                if (lBehaviour.mStarted && lBehaviour.mEnabled && !lBehaviour.mDestroyed && lBehaviour.gameObject.activeInHierarchy)
                    yield return lBehaviour;
        }

        private static void RunStarts()
        {
            bool lFound = true;
            while (lFound)
            {
                lFound = false;
                foreach (MonoBehaviour lBehaviour in sBehaviours.ToArray())
                {
                    if (lBehaviour.mStarted || !lBehaviour.mAwoken || !lBehaviour.mEnabled || lBehaviour.mDestroyed || !lBehaviour.gameObject.activeInHierarchy)
                        continue;
                    lBehaviour.mStarted = true;
                    lFound = true;
                    Send(lBehaviour, "Start");
                }
            }
        }

        // ---- messages ----

        private static MethodInfo FindMessage(Type pType, string pName)
        {
            if (sMessages.TryGetValue((pType, pName), out MethodInfo lFound))
                return lFound;
            for (Type t = pType; t != null && t != typeof(MonoBehaviour) && lFound == null; t = t.BaseType)
                lFound = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == pName && m.GetParameters().Length <= 1)
                    .OrderByDescending(m => m.GetParameters().Length)
                    .FirstOrDefault();
            sMessages[(pType, pName)] = lFound;
            return lFound;
        }

        internal static void Send(MonoBehaviour pTarget, string pMessage, object pArgument = null)
        {
            MethodInfo lMethod = FindMessage(pTarget.GetType(), pMessage);
            if (lMethod == null)
                return;
            object[] lArguments = lMethod.GetParameters().Length == 0 ? null : new object[] { pArgument };
            try
            {
                object lResult = lMethod.Invoke(pTarget, lArguments);
                if (lResult is IEnumerator lRoutine)
                    StartCoroutine(pTarget, lRoutine);
            }
            catch (TargetInvocationException e)
            {
                Fail(pTarget.GetType().Name + "." + pMessage, e.InnerException);
            }
        }

        private static void Fail(string pWhere, Exception pError)
        {
            string lText = pWhere + ": " + pError.GetType().Name + ": " + pError.Message;
            Errors.Add(lText + Environment.NewLine + pError.StackTrace);
            Log.WriteLine(lText);
        }

        // ---- activation ----

        private static List<GameObject> Subtree(GameObject pRoot)
        {
            List<GameObject> lObjects = new List<GameObject> { pRoot };
            for (int i = 0; i < lObjects.Count; i++)
                foreach (Transform lChild in lObjects[i].transform.mChildren)
                    lObjects.Add(lChild.gameObject);
            return lObjects;
        }

        private static List<MonoBehaviour> Wake(GameObject pObject)
        {
            List<MonoBehaviour> lWoken = new List<MonoBehaviour>();
            foreach (MonoBehaviour lBehaviour in Behaviours(pObject))
            {
                if (!lBehaviour.mAwoken && pObject.activeInHierarchy)
                {
                    lBehaviour.mAwoken = true;
                    lWoken.Add(lBehaviour);
                    Send(lBehaviour, "Awake");
                }
                if (lBehaviour.mAwoken && lBehaviour.mEnabled && !lBehaviour.mEnableSent && !lBehaviour.mDestroyed && pObject.activeInHierarchy)
                {
                    lBehaviour.mEnableSent = true;
                    Send(lBehaviour, "OnEnable");
                }
            }
            return lWoken;
        }

        private static void Activate(GameObject pRoot)
        {
            foreach (GameObject lObject in Subtree(pRoot))
                if (lObject.activeInHierarchy)
                    Wake(lObject);
        }

        private static void Deactivate(GameObject pRoot)
        {
            foreach (GameObject lObject in Subtree(pRoot))
                foreach (MonoBehaviour lBehaviour in Behaviours(lObject))
                    if (lBehaviour.mEnableSent)
                    {
                        lBehaviour.mEnableSent = false;
                        Send(lBehaviour, "OnDisable");
                    }
        }

        /// <summary>Takes a hierarchy out of the scene and keeps it as a prefab: it is not found, does
        /// not run, and Instantiate makes active copies of it, as of a prefab asset.</summary>
        public static void MakePrefab(GameObject pRoot)
        {
            foreach (GameObject lObject in Subtree(pRoot))
            {
                sObjects.Remove(lObject);
                foreach (MonoBehaviour lBehaviour in Behaviours(lObject))
                    sBehaviours.Remove(lBehaviour);
            }
            pRoot.mActiveSelf = true;
        }

        internal static void Register(GameObject pObject)
        {
            sObjects.Add(pObject);
        }

        internal static void Attach(GameObject pObject, Component pComponent)
        {
            pComponent.mGameObject = pObject;
            pObject.mComponents.Add(pComponent);
            if (pComponent is MonoBehaviour lBehaviour)
            {
                sBehaviours.Add(lBehaviour);
                if (sDefer == 0 && pObject.activeInHierarchy)
                    Wake(pObject);
            }
        }

        internal static void ActivityChanged(GameObject pObject, bool pWasActive)
        {
            bool lNow = pObject.activeInHierarchy;
            if (lNow && !pWasActive && sDefer == 0)
                Activate(pObject);
            else if (!lNow && pWasActive)
                Deactivate(pObject);
        }

        internal static void EnabledChanged(Behaviour pBehaviour)
        {
            if (pBehaviour is MonoBehaviour lBehaviour && lBehaviour.mAwoken && lBehaviour.gameObject.activeInHierarchy && !lBehaviour.mDestroyed)
            {
                if (lBehaviour.mEnabled && !lBehaviour.mEnableSent)
                {
                    lBehaviour.mEnableSent = true;
                    Send(lBehaviour, "OnEnable");
                }
                else if (!lBehaviour.mEnabled && lBehaviour.mEnableSent)
                {
                    lBehaviour.mEnableSent = false;
                    Send(lBehaviour, "OnDisable");
                }
            }
        }

        // ---- destruction ----

        internal static void QueueDestroy(UnityEngine.Object pObject)
        {
            if (!sToDestroy.Contains(pObject))
                sToDestroy.Add(pObject);
        }

        private static void FlushDestroy()
        {
            while (sToDestroy.Count > 0)
            {
                UnityEngine.Object[] lObjects = sToDestroy.ToArray();
                sToDestroy.Clear();
                foreach (UnityEngine.Object lObject in lObjects)
                    DestroyNow(lObject);
            }
            sObjects.RemoveAll(o => o.mDestroyed);
            sBehaviours.RemoveAll(b => b.mDestroyed);
        }

        private static void DestroyNow(UnityEngine.Object pObject)
        {
            if (pObject.mDestroyed)
                return;
            if (pObject is GameObject lRoot)
            {
                Deactivate(lRoot);
                foreach (GameObject lObject in Subtree(lRoot))
                {
                    foreach (MonoBehaviour lBehaviour in Behaviours(lObject))
                        if (lBehaviour.mAwoken)
                            Send(lBehaviour, "OnDestroy");
                    foreach (Component lComponent in lObject.mComponents)
                        lComponent.mDestroyed = true;
                    lObject.mDestroyed = true;
                }
                if (lRoot.transform.mParent != null)
                    lRoot.transform.mParent.mChildren.Remove(lRoot.transform);
            }
            else if (pObject is Component lComponent)
            {
                if (lComponent is Transform)
                    return;
                if (lComponent is MonoBehaviour lBehaviour)
                {
                    if (lBehaviour.mEnableSent)
                    {
                        lBehaviour.mEnableSent = false;
                        Send(lBehaviour, "OnDisable");
                    }
                    if (lBehaviour.mAwoken)
                        Send(lBehaviour, "OnDestroy");
                }
                lComponent.mDestroyed = true;
                lComponent.gameObject.mComponents.Remove(lComponent);
            }
            else
                pObject.mDestroyed = true;
        }

        // ---- coroutines and Invoke ----

        internal static Coroutine StartCoroutine(MonoBehaviour pOwner, IEnumerator pBody)
        {
            if (!pOwner.gameObject.activeInHierarchy)
            {
                Fail(pOwner.GetType().Name + ".StartCoroutine", new InvalidOperationException("the game object is inactive"));
                return null;
            }
            Routine lRoutine = new Routine { mOwner = pOwner, mBody = pBody };
            if (Step(lRoutine))
                sRoutines.Add(lRoutine);
            return new Coroutine();
        }

        private static bool Step(Routine pRoutine)
        {
            try
            {
                if (!pRoutine.mBody.MoveNext())
                    return false;
            }
            catch (Exception e)
            {
                Fail(pRoutine.mOwner.GetType().Name + " coroutine", e);
                return false;
            }
            // Only WaitForSeconds is honoured; any other yielded value, a nested coroutine
            // included, waits one frame, while Unity would wait for a nested coroutine to finish.
            WaitForSeconds lWait = pRoutine.mBody.Current as WaitForSeconds;
            pRoutine.mUntil = Time.time + (lWait != null ? lWait.mSeconds : 0f);
            pRoutine.mFrame = FrameCount + 1;
            return true;
        }

        private static void RunRoutines()
        {
            foreach (Routine lRoutine in sRoutines.ToArray())
            {
                if (lRoutine.mOwner.mDestroyed || !lRoutine.mOwner.gameObject.activeInHierarchy)
                    sRoutines.Remove(lRoutine);
                else if (FrameCount >= lRoutine.mFrame && Time.time >= lRoutine.mUntil && !Step(lRoutine))
                    sRoutines.Remove(lRoutine);
            }
        }

        internal static void Invoke(MonoBehaviour pOwner, string pMethod, float pDelay, float pRepeat)
        {
            sInvocations.Add(new Invocation { mOwner = pOwner, mMethod = pMethod, mTime = Time.time + pDelay, mRepeat = pRepeat });
        }

        internal static void CancelInvoke(MonoBehaviour pOwner, string pMethod)
        {
            sInvocations.RemoveAll(i => i.mOwner == pOwner && i.mMethod == pMethod);
        }

        private static void RunInvocations()
        {
            foreach (Invocation lInvocation in sInvocations.ToArray())
            {
                if (lInvocation.mOwner.mDestroyed)
                {
                    sInvocations.Remove(lInvocation);
                    continue;
                }
                if (Time.time < lInvocation.mTime || !sInvocations.Contains(lInvocation))
                    continue;
                // A negative repeat marks a one-shot Invoke. A repeat of 0 is raised to 1E-4
                // seconds, and each entry is looked at once per frame, so a repeating Invoke fires
                // at most once a frame.
                if (lInvocation.mRepeat < 0f)
                    sInvocations.Remove(lInvocation);
                else
                    lInvocation.mTime += Math.Max(lInvocation.mRepeat, 1E-4f);
                Send(lInvocation.mOwner, lInvocation.mMethod);
            }
        }

        // ---- trigger and collision contact ----

        private static void Contacts()
        {
            List<Collider> lColliders = new List<Collider>();
            foreach (GameObject lObject in sObjects)
                if (lObject.activeInHierarchy)
                    foreach (Component lComponent in lObject.mComponents)
                        if (lComponent is Collider lCollider && !lCollider.mDestroyed)
                            lColliders.Add(lCollider);
            HashSet<(Collider, Collider)> lNow = new HashSet<(Collider, Collider)>();
            // Pairs are tested with no Rigidbody needed, and nothing is pushed apart; Unity sends
            // these messages only when a Rigidbody is involved, and solid colliders would collide
            // physically.
            for (int i = 0; i < lColliders.Count; i++)
                for (int j = i + 1; j < lColliders.Count; j++)
                    if (lColliders[i].gameObject != lColliders[j].gameObject && Geometry.Overlap(lColliders[i], lColliders[j]))
                        lNow.Add((lColliders[i], lColliders[j]));
            foreach ((Collider, Collider) lPair in lNow)
                Touch(lPair, sContacts.Contains(lPair) ? "Stay" : "Enter");
            foreach ((Collider, Collider) lPair in sContacts)
                if (!lNow.Contains(lPair) && !lPair.Item1.mDestroyed && !lPair.Item2.mDestroyed)
                    Touch(lPair, "Exit");
            sContacts.Clear();
            sContacts.UnionWith(lNow);
        }

        private static void Touch((Collider, Collider) pPair, string pPhase)
        {
            bool lTrigger = pPair.Item1.isTrigger || pPair.Item2.isTrigger;
            foreach ((Collider lSelf, Collider lOther) in new[] { (pPair.Item1, pPair.Item2), (pPair.Item2, pPair.Item1) })
                foreach (MonoBehaviour lBehaviour in Behaviours(lSelf.gameObject))
                {
                    if (lTrigger)
                        Send(lBehaviour, "OnTrigger" + pPhase, lOther);
                    else
                        Send(lBehaviour, "OnCollision" + pPhase, new Collision(lOther));
                }
        }

        // ---- Instantiate ----

        internal static T Instantiate<T>(T pOriginal, Vector3? pPosition, Quaternion? pRotation) where T : UnityEngine.Object
        {
            GameObject lSource = pOriginal as GameObject ?? (pOriginal as Component)?.gameObject;
            if (lSource == null)
                return pOriginal;
            Dictionary<UnityEngine.Object, UnityEngine.Object> lMap = new Dictionary<UnityEngine.Object, UnityEngine.Object>();
            sDefer++;
            GameObject lClone;
            try
            {
                lClone = Cloner.Clone(lSource, lMap);
                lClone.name = lSource.name + "(Clone)";
                if (pPosition.HasValue)
                {
                    lClone.transform.position = pPosition.Value;
                    lClone.transform.rotation = pRotation.Value;
                }
            }
            finally
            {
                sDefer--;
            }
            if (sDefer == 0 && lClone.activeInHierarchy)
                Activate(lClone);
            return (T)lMap[pOriginal];
        }
    }
}
