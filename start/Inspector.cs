// The start's stand-in for the Unity inspector: it sets the serialized fields that the scenes and
// prefabs held (private [SerializeField] ones too), and gives every serialized field the value
// Unity gives one that was left empty: an empty array or list, a new [Serializable] object, "".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityStandIn;

namespace GameStart
{
    public static class Inspector
    {
        /// <summary>
        /// DeclaredOnly keeps each lookup to one class, so Field and Serialized climb BaseType
        /// themselves and still reach private fields declared in base classes, which a plain lookup
        /// on the derived type would not return.
        /// </summary>
        private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static FieldInfo Field(Type pType, string pName)
        {
            // The search goes from the runtime type upward, so a field of a derived class hides a
            // base field of the same name.
            for (Type t = pType; t != null; t = t.BaseType)
            {
                FieldInfo lField = t.GetField(pName, Fields);
                if (lField != null)
                    return lField;
            }
            throw new MissingFieldException(pType.Name, pName);
        }

        /// <summary>
        /// Returning the target lets a call set a field and pass the object on in the same
        /// expression.
        /// </summary>
        public static T Set<T>(T pTarget, string pField, object pValue)
        {
            Field(pTarget.GetType(), pField).SetValue(pTarget, pValue);
            return pTarget;
        }

        public static object Get(object pTarget, string pField)
        {
            return Field(pTarget.GetType(), pField).GetValue(pTarget);
        }

        public static T[] Array<T>(int pCount, Func<int, T> pMake)
        {
            T[] lArray = new T[pCount];
            for (int i = 0; i < pCount; i++)
                lArray[i] = pMake(i);
            return lArray;
        }

        public static List<T> List<T>(int pCount, Func<int, T> pMake)
        {
            return new List<T>(Array(pCount, pMake));
        }

        public static IEnumerable<FieldInfo> Serialized(Type pType)
        {
            // The climb stops at MonoBehaviour or object, so fields of the engine's own base
            // classes are never listed; a class's own fields come before those of its bases.
            for (Type t = pType; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo lField in t.GetFields(Fields))
                    if (Serialization.IsSerialized(lField))
                        yield return lField;
        }

        /// <summary>Gives the empty serialized fields of pTarget what Unity gives them.</summary>
        public static T Defaults<T>(T pTarget)
        {
            Fill(pTarget, 0);
            return pTarget;
        }

        private static void Fill(object pTarget, int pDepth)
        {
            // The depth cap ends the recursion where a plain class holds a field of its own type,
            // since Empty would make a new object at every level.
            if (pDepth > 6)
                return;
            foreach (FieldInfo lField in Serialized(pTarget.GetType()))
            {
                object lValue = lField.GetValue(pTarget);
                Type lType = lField.FieldType;
                // Only null fields are filled; a value already set, such as one from Set or
                // Screens.Build, is kept and only walked.
                if (lValue == null)
                {
                    lValue = Empty(lType);
                    if (lValue != null)
                        lField.SetValue(pTarget, lValue);
                }
                // Lists and reference arrays are walked item by item; arrays of value types hold
                // no objects to fill, and the Array test comes first so GetElementType is never
                // asked of a list.
                if (lValue is IList lList && !(lValue is Array && lType.GetElementType().IsValueType))
                {
                    foreach (object lItem in lList)
                        if (lItem != null && Serialization.IsPlainClass(lItem.GetType()))
                            Fill(lItem, pDepth + 1);
                }
                else if (lValue != null && Serialization.IsPlainClass(lType))
                    Fill(lValue, pDepth + 1);
            }
        }

        /// <summary>
        /// Strings become "", arrays get length 0, List&lt;T&gt; is new and empty, and GUIStyle or
        /// a plain class is built even through a non-public constructor; any other type yields null
        /// and its field stays untouched.
        /// </summary>
        private static object Empty(Type pType)
        {
            if (pType == typeof(string))
                return "";
            if (pType.IsArray)
                return System.Array.CreateInstance(pType.GetElementType(), 0);
            if (pType.IsGenericType && pType.GetGenericTypeDefinition() == typeof(List<>))
                return Activator.CreateInstance(pType);
            if (pType == typeof(GUIStyle) || Serialization.IsPlainClass(pType))
                return Activator.CreateInstance(pType, true);
            return null;
        }
    }
}
