// Stand-in for the Unity engine: how Instantiate copies a hierarchy. As in Unity, the clone's
// scripts are made with their constructors and then get the serialized fields of the original
// (public or [SerializeField]); arrays, lists and [Serializable] classes are copied, and references
// to objects inside the original hierarchy point into the clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace UnityStandIn
{
    /// <summary>
    /// Clone first builds the whole copied hierarchy and maps each original object to its copy, and
    /// only then copies fields, so a reference to any object in the original is redirected to its
    /// copy whatever the order.
    /// </summary>
    internal static class Cloner
    {
        private static readonly object Skip = new object();

        internal static GameObject Clone(GameObject pSource, Dictionary<UnityEngine.Object, UnityEngine.Object> pMap)
        {
            List<(Component, Component)> lPairs = new List<(Component, Component)>();
            GameObject lClone = CloneTree(pSource, null, pMap, lPairs);
            foreach ((Component lFrom, Component lTo) in lPairs)
                CopyFields(lFrom, lTo, pMap);
            return lClone;
        }

        private static GameObject CloneTree(GameObject pSource, Transform pParent, Dictionary<UnityEngine.Object, UnityEngine.Object> pMap, List<(Component, Component)> pPairs)
        {
            GameObject lClone = new GameObject(pSource.name);
            lClone.tag = pSource.tag;
            lClone.mActiveSelf = pSource.mActiveSelf;
            lClone.transform.CopyLocal(pSource.transform, pParent);
            pMap[pSource] = lClone;
            pMap[pSource.transform] = lClone.transform;
            foreach (Component lComponent in pSource.mComponents.ToArray())
            {
                if (lComponent is Transform || lComponent.mDestroyed)
                    continue;
                Component lCopy = lClone.AddComponent(lComponent.GetType());
                if (lComponent is Behaviour lBehaviour)
                    ((Behaviour)lCopy).mEnabled = lBehaviour.mEnabled;
                pMap[lComponent] = lCopy;
                pPairs.Add((lComponent, lCopy));
            }
            foreach (Transform lChild in pSource.transform.mChildren.ToArray())
                CloneTree(lChild.gameObject, lClone.transform, pMap, pPairs);
            return lClone;
        }

        private static bool IsEngineBase(Type pType)
        {
            return pType == typeof(MonoBehaviour) || pType == typeof(Behaviour) || pType == typeof(Component) || pType == typeof(UnityEngine.Object) || pType == typeof(object);
        }

        private static void CopyFields(object pFrom, object pTo, Dictionary<UnityEngine.Object, UnityEngine.Object> pMap)
        {
            bool lEngine = pFrom.GetType().Assembly == typeof(GameObject).Assembly;
            for (Type t = pFrom.GetType(); t != null && !IsEngineBase(t); t = t.BaseType)
                foreach (FieldInfo lField in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (lField.IsInitOnly || lField.IsDefined(typeof(NonSerializedAttribute)) || !lEngine && !Serialization.IsSerialized(lField))
                        continue;
                    object lValue = CloneValue(lField.GetValue(pFrom), pMap, 0);
                    if (lValue != Skip)
                        lField.SetValue(pTo, lValue);
                }
        }

        private static object CloneValue(object pValue, Dictionary<UnityEngine.Object, UnityEngine.Object> pMap, int pDepth)
        {
            // A null array, list or [Serializable] object stays null here, while Unity's
            // serializer gives the copy an empty one.
            if (pValue == null)
                return null;
            if (pValue is UnityEngine.Object lObject)
                return pMap.TryGetValue(lObject, out UnityEngine.Object lMapped) ? lMapped : lObject;
            Type lType = pValue.GetType();
            if (lType.IsValueType || pValue is string)
                return pValue;
            if (pDepth > 8)
                return Skip;
            if (pValue is Array lArray)
            {
                Array lCopy = Array.CreateInstance(lType.GetElementType(), lArray.Length);
                for (int i = 0; i < lArray.Length; i++)
                {
                    object lItem = CloneValue(lArray.GetValue(i), pMap, pDepth + 1);
                    lCopy.SetValue(lItem == Skip ? null : lItem, i);
                }
                return lCopy;
            }
            if (lType.IsGenericType && lType.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList lCopy = (IList)Activator.CreateInstance(lType);
                foreach (object lItem in (IList)pValue)
                {
                    object lItemCopy = CloneValue(lItem, pMap, pDepth + 1);
                    lCopy.Add(lItemCopy == Skip ? null : lItemCopy);
                }
                return lCopy;
            }
            if (Serialization.IsPlainClass(lType))
            {
                // Copies every instance field of a plain class, private and readonly ones too,
                // without running a constructor; Unity copies only its serialized fields.
                object lCopy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(lType);
                for (Type t = lType; t != null && t != typeof(object); t = t.BaseType)
                    foreach (FieldInfo lField in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object lItem = CloneValue(lField.GetValue(pValue), pMap, pDepth + 1);
                        lField.SetValue(lCopy, lItem == Skip ? null : lItem);
                    }
                return lCopy;
            }
            return Skip;
        }
    }
}
