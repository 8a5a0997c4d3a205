/*
 * Prompt offering the store when a bet cannot be placed. Yes loads the store on the main screen
 * manager, puts "BetScreen" in its userdata and empties the sub screen. No empties the sub screen
 * and turns main screen input back on.
 */
using UnityEngine;

public class NoMoreBets : GUIItemsManager
{
    #region MONO_BEHAVIOUR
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
    }
    #endregion

    #region STATE_FUNCTIONS
    #endregion

    #region GUI_ITEM_MANAGER_FUNCTIONS
    public override void OnEntryAnimationCompleted()
    {
    }
    public override void OnExitAnimationCompleted()
    {
    }
    public override void OnSelectedEvent(GUIItem item)
    {
        SoundHandler.instance.ButtonClick();
        if (item.name == "Yes")
        {
            GameHandler.instance._MainScreenManager.LoadScreen("StoreScreen");
            // The store screen is requested first and userdata is set afterwards, on the same
            // manager.
            GameHandler.instance._MainScreenManager.userdata = "BetScreen";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");


        }
        if (item.name == "No")
        {
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            // Only the No path re-enables main screen input; the Yes path does not call it.
            GameHandler.instance._MainScreenManager.EnableInput();
			
        }

    }
    #endregion
}
