// The start's stand-in for the screen prefabs: each screen template is a prefab named as
// its screen, carrying its screen class and a GUIFadeInFadeInOnt, with its tappable items and the
// text and picture elements its fields name. A spec lists the items:
//   "Name"            a tappable item
//   "field=Name"      a tappable item that the field holds
//   "field#N"         the field is an array of N elements (default 8)
//   "field#N=Name#"   the field is an array of N tappable items, # is 1..N
// Every other empty field of an engine type gets an element of its own, named after the field.
using System;
using System.Reflection;
using UnityEngine;

namespace GameStart
{
    public static class Screens
    {
        private const int DefaultArraySize = 8;

        public static T Screen<T>(ScreenManager pManager, string pName, params string[] pSpec) where T : GUIItemsManager
        {
            GameObject lRoot = new GameObject(pName);
            T lScreen = lRoot.AddComponent<T>();
            lRoot.AddComponent<GUIFadeInFadeInOnt>();
            Build(lScreen, pSpec);
            if (pManager != null)
            {
                GameObject[] lScreens = pManager._Screens;
                Array.Resize(ref lScreens, lScreens.Length + 1);
                lScreens[lScreens.Length - 1] = lRoot;
                pManager._Screens = lScreens;
            }
            return lScreen;
        }

        /// <summary>Gives a screen or pop-up its items and elements.</summary>
        public static void Build(GUIItemsManager pScreen, params string[] pSpec)
        {
            foreach (string lEntry in pSpec)
            {
                string[] lParts = lEntry.Split('=');
                if (lParts.Length == 1 && !lEntry.Contains("#"))
                {
                    Item(pScreen.gameObject, lEntry);
                    continue;
                }
                string[] lField = lParts[0].Split('#');
                FieldInfo lInfo = Inspector.Field(pScreen.GetType(), lField[0]);
                if (lField.Length == 1)
                {
                    lInfo.SetValue(pScreen, As(Item(pScreen.gameObject, lParts[1]), lInfo.FieldType));
                    continue;
                }
                lInfo.SetValue(pScreen, Elements(pScreen, lInfo, int.Parse(lField[1]), lParts.Length > 1 ? lParts[1] : null));
            }
            foreach (FieldInfo lInfo in Inspector.Serialized(pScreen.GetType()))
            {
                if (lInfo.GetValue(pScreen) != null || lInfo.Name == "_screenManager")
                    continue;
                if (IsElement(lInfo.FieldType))
                    lInfo.SetValue(pScreen, Element(pScreen.gameObject, lInfo.Name, lInfo.FieldType));
                else if (lInfo.FieldType.IsArray && IsElement(lInfo.FieldType.GetElementType()))
                    lInfo.SetValue(pScreen, Elements(pScreen, lInfo, DefaultArraySize, null));
            }
            Inspector.Defaults(pScreen);
        }

        // An array field's elements: tappable items named after pItems ("#" is 1..N), or elements
        // named "field[i]".
        private static Array Elements(GUIItemsManager pScreen, FieldInfo pField, int pCount, string pItems)
        {
            Type lElement = pField.FieldType.GetElementType();
            Array lArray = Array.CreateInstance(lElement, pCount);
            for (int i = 0; i < pCount; i++)
                lArray.SetValue(pItems != null
                    ? As(Item(pScreen.gameObject, pItems.Replace("#", (i + 1).ToString())), lElement)
                    : Element(pScreen.gameObject, pField.Name + "[" + i + "]", lElement), i);
            return lArray;
        }

        /// <summary>Puts the elements of the named fields under the object of pGroup, so that they
        /// show and hide with it.</summary>
        public static void Group(GUIItemsManager pScreen, string pGroup, params string[] pFields)
        {
            Transform lGroup = ((GameObject)Inspector.Get(pScreen, pGroup)).transform;
            foreach (string lField in pFields)
            {
                object lValue = Inspector.Get(pScreen, lField);
                foreach (object lElement in lValue is Array lArray ? lArray : new[] { lValue })
                    ((Component)lElement).transform.parent = lGroup;
            }
        }

        private static bool IsElement(Type pType)
        {
            return pType == typeof(GameObject) || pType == typeof(Transform) || pType == typeof(GUIText) || pType == typeof(GUITexture)
                || pType == typeof(TextMesh) || pType == typeof(Camera) || pType == typeof(GUIItemButton);
        }

        /// <summary>A tappable item: a picture with a button, and the entry and exit animations
        /// that leave it where it is.</summary>
        public static GameObject Item(GameObject pParent, string pName)
        {
            GameObject lItem = Child(pParent, pName);
            lItem.AddComponent<GUITexture>();
            lItem.AddComponent<GUIItemButton>();
            lItem.AddComponent<MenuItemEntryAnim>()._EndPos = lItem.transform.position;
            lItem.AddComponent<MenuItemExitAnim>()._EndPos = lItem.transform.position;
            return lItem;
        }

        private static GameObject Child(GameObject pParent, string pName)
        {
            GameObject lChild = new GameObject(pName);
            lChild.transform.parent = pParent.transform;
            lChild.transform.position = new Vector3(0.5f, 0.5f, 0f);
            return lChild;
        }

        public static object Element(GameObject pParent, string pName, Type pType)
        {
            if (pType == typeof(GUIItemButton))
                return As(Item(pParent, pName), pType);
            GameObject lElement = Child(pParent, pName);
            if (pType != typeof(GameObject) && pType != typeof(Transform))
                lElement.AddComponent(pType);
            if (pType == typeof(GUIText) || pType == typeof(GUITexture))
            {
                lElement.AddComponent<MenuItemEntryAnim>()._EndPos = lElement.transform.position;
                lElement.AddComponent<MenuItemExitAnim>()._EndPos = lElement.transform.position;
            }
            return As(lElement, pType);
        }

        private static object As(GameObject pObject, Type pType)
        {
            if (pType == typeof(GameObject))
                return pObject;
            if (pType == typeof(Transform))
                return pObject.transform;
            if (pType == typeof(GUIText) && pObject.GetComponent<GUIText>() == null)
                return pObject.AddComponent<GUIText>();
            foreach (Component lComponent in new[] { (Component)pObject.GetComponent<GUIItemButton>(), pObject.GetComponent<GUITexture>(), pObject.GetComponent<GUIText>() })
                if (lComponent != null && pType.IsInstanceOfType(lComponent))
                    return lComponent;
            throw new ArgumentException(pObject.name + " is no " + pType.Name);
        }
    }
}
