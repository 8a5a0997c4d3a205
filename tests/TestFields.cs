// Test helper: reads a field of a game object by name, as the inspector shows it.
using UnityEngine;

public static class TestFields
{
    public static object Get(object pTarget, string pField)
    {
        return GameStart.Inspector.Get(pTarget, pField);
    }

    /// <summary>The text of a screen's GUIText field, or of element pIndex of a GUIText[] field.</summary>
    public static string Text(string pScreen, string pField, int pIndex = -1)
    {
        object lText = Get(Launch.Screen<GUIItemsManager>(pScreen), pField);
        return (pIndex < 0 ? (GUIText)lText : ((GUIText[])lText)[pIndex]).text;
    }
}
