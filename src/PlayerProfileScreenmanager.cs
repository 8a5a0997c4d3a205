/*
 * Profile screen that hosts two panels. At Start it loads the player details panel into the sub
 * screen and the history panel into the other sub screen. Leaving, by the back button or a BackBtn
 * click, loads MainMenu and loads EmptyScreen into both sub screens. It also sets the fade state
 * to Exit on itself and on both panels, found by object name. Finishing its own entry animation
 * resets its fade state to None.
 */
using UnityEngine;

public class PlayerProfileScreenmanager : GUIItemsManager
{
    #region MONO_BEHAVIOUR
    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;
    #endregion

    #region STATES
    #endregion

    #region GUI_ITEMS_MANAGER
    #endregion

    #region ESTABLISHING_GAME_LOGIC
    #endregion

    #region MONO_BEHAVIOUR_FUNCTIONS
    void Start()
    {
        Init();
        // "PlayerDetals" must match, spelling included, the object name searched for when leaving.
        GameHandler.instance._SubScreen.LoadScreen("PlayerDetals");
        GameHandler.instance._OtherSubScreen.LoadScreen("HistoryDetailsScreen");
        _GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();
    }
    #endregion

    #region STATE_FUNCTIONS
    #endregion

    #region GUI_ITEM_MANAGER_FUNCTIONS
    public override void OnBackButton()
    {
        _screenManager.LoadScreen("MainMenu");
        GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
        GameHandler.instance._OtherSubScreen.LoadScreen("EmptyScreen");
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        // Both panels are found by name after EmptyScreen has been requested for their slots. If
        // either is no longer active, Find returns null and the assignment throws.
        GameObject.Find("HistoryDetailsScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        GameObject.Find("PlayerDetals").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        
        
    }

    public override void OnEntryAnimationCompleted()
    {
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
    }

    public override void OnExitAnimationCompleted()
    {
    }
    public override void OnSelectedEvent(GUIItem item)
    {
        SoundHandler.instance.ButtonClick();
        // Repeats the OnBackButton teardown step for step, so a change to one path needs the same
        // change in the other.
        if (item.name == "BackBtn")
        {
            _screenManager.LoadScreen("MainMenu");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            GameHandler.instance._OtherSubScreen.LoadScreen("EmptyScreen");
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("HistoryDetailsScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("PlayerDetals").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }
    }
    #endregion
}
