/*
 * Base of every screen and pop-up. Init() starts the entry: each item's MenuItemEntryAnim moves it
 * to its _EndPos, and on a later frame, once all have arrived, meState becomes Settled and
 * OnEntryAnimationCompleted() is called. A screen that its ScreenManager replaces leaves: each
 * item's MenuItemExitAnim moves it to its _EndPos, then OnExitAnimationCompleted() is called and
 * the screen is destroyed. Taps on the screen's GUIItems arrive in OnSelectedEvent, the back key
 * in OnBackButton. The animations run on real time, so they go on while the game's time is
 * stopped. Pop-ups made without a ScreenManager work the same, with _screenManager null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public enum eGUI_ITEMS_MANAGER_STATE
{
    Entering,
    Settled,
    Exiting
}

public class GUIItemsManager : MonoBehaviour
{
    public ScreenManager _screenManager;
    public eGUI_ITEMS_MANAGER_STATE meState = eGUI_ITEMS_MANAGER_STATE.Entering;
    public GameObject cameraObject;

    /// <summary>Viewport units per second that an item moves at while it enters or leaves.</summary>
    private const float ItemSpeed = 4f;

    private float mLastStep = -1f;

    public void Init()
    {
        meState = eGUI_ITEMS_MANAGER_STATE.Entering;
        StartCoroutine(Entry());
    }

    public virtual void OnEntryAnimationCompleted()
    {
    }

    public virtual void OnExitAnimationCompleted()
    {
    }

    public virtual void OnSelectedEvent(GUIItem item)
    {
    }

    public virtual void OnBackButton()
    {
    }

    /// <summary>True while a tap on this screen's items reaches OnSelectedEvent.</summary>
    internal bool TakesInput()
    {
        return meState != eGUI_ITEMS_MANAGER_STATE.Exiting && (_screenManager == null || _screenManager.InputEnabled);
    }

    internal void Leave()
    {
        meState = eGUI_ITEMS_MANAGER_STATE.Exiting;
        if (gameObject.activeInHierarchy)
            StartCoroutine(Exit());
        else
            Destroy(gameObject);
    }

    private IEnumerator Entry()
    {
        List<MenuItemEntryAnim> lItems = Items<MenuItemEntryAnim>();
        do
        {
            yield return null;
        }
        while (!MoveItems(lItems.ConvertAll(a => (a.transform, a._EndPos))));
        if (meState != eGUI_ITEMS_MANAGER_STATE.Entering)
            yield break;
        meState = eGUI_ITEMS_MANAGER_STATE.Settled;
        OnEntryAnimationCompleted();
    }

    private IEnumerator Exit()
    {
        List<MenuItemExitAnim> lItems = Items<MenuItemExitAnim>();
        do
        {
            yield return null;
        }
        while (!MoveItems(lItems.ConvertAll(a => (a.transform, a._EndPos))));
        OnExitAnimationCompleted();
        Destroy(gameObject);
    }

    // One step of every item toward its end; true once all are there.
    private bool MoveItems(List<(Transform, Vector3)> pItems)
    {
        float lStep = mLastStep < 0f ? 0f : (Time.realtimeSinceStartup - mLastStep) * ItemSpeed;
        mLastStep = Time.realtimeSinceStartup;
        bool lArrived = true;
        foreach ((Transform lItem, Vector3 lEnd) in pItems)
        {
            if (lItem == null)
                continue;
            lItem.position = Vector3.MoveTowards(lItem.position, lEnd, lStep);
            lArrived &= Vector3.Distance(lItem.position, lEnd) == 0f;
        }
        return lArrived;
    }

    // The items of this screen: those under it that are not under another screen or pop-up.
    private List<T> Items<T>() where T : Component
    {
        List<T> lItems = new List<T>();
        Collect(transform, lItems);
        return lItems;
    }

    private void Collect<T>(Transform pParent, List<T> pItems) where T : Component
    {
        foreach (Transform lChild in pParent)
        {
            if (lChild.GetComponent<GUIItemsManager>() != null)
                continue;
            T lItem = lChild.GetComponent<T>();
            if (lItem != null)
                pItems.Add(lItem);
            Collect(lChild, pItems);
        }
    }
}
