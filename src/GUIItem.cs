/*
 * A tappable item of a screen. A tap on it reaches the OnSelectedEvent of the nearest screen or
 * pop-up above it, while that screen takes input.
 */
using UnityEngine;

public class GUIItem : MonoBehaviour
{
    /// <summary>The screen or pop-up this item belongs to.</summary>
    private GUIItemsManager Owner()
    {
        for (Transform t = transform.parent; t != null; t = t.parent)
        {
            GUIItemsManager lOwner = t.GetComponent<GUIItemsManager>();
            if (lOwner != null)
                return lOwner;
        }
        return null;
    }

    public bool IsTappable()
    {
        GUIItemsManager lOwner = Owner();
        return enabled && gameObject.activeInHierarchy && lOwner != null && lOwner.TakesInput();
    }

    protected virtual void OnMouseUpAsButton()
    {
        if (IsTappable())
            Owner().OnSelectedEvent(this);
    }
}
