// Stand-in for the Unity engine: which fields and classes Unity serializes, shared by Instantiate
// (Cloner) and the start's inspector.
using System;
using System.Reflection;
using UnityEngine;

namespace UnityStandIn
{
    public static class Serialization
    {
        /// <summary>A field Unity keeps: public or [SerializeField], not readonly or [NonSerialized].</summary>
        public static bool IsSerialized(FieldInfo pField)
        {
            return !pField.IsStatic && !pField.IsInitOnly && !pField.IsDefined(typeof(NonSerializedAttribute))
                && (pField.IsPublic || pField.IsDefined(typeof(SerializeField)));
        }

        /// <summary>A plain [Serializable] class of the game's (not the framework's), which Unity copies by value.</summary>
        public static bool IsPlainClass(Type pType)
        {
            return pType.IsClass && pType.IsDefined(typeof(SerializableAttribute), false) && !(pType.Namespace ?? "").StartsWith("System")
                && !typeof(UnityEngine.Object).IsAssignableFrom(pType);
        }
    }
}
