/*
 * Player profile screen that loads its two panels into separate sub-screen slots on start. The
 * back button returns to the main menu and empties both slots.
 */
using UnityEngine;

public class PlayerProfileScreenmanagerOnline : GUIItemsManager {

	// Use this for initialization
	void Start () {
		Init();
		GameHandler.instance._SubScreen.LoadScreen("PlayerDetals");
		GameHandler.instance._OtherSubScreen.LoadScreen("HistoryDetailsScreen");
	} 
	
    public override void OnBackButton() { }
    public override void OnEntryAnimationCompleted() { }
    public override void OnExitAnimationCompleted() { }

    public override void OnSelectedEvent(GUIItem item)
    {
        SoundHandler.instance.ButtonClick();
        if (item.name == "BackBtn")
        {
            _screenManager.LoadScreen("MainMenu");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            GameHandler.instance._OtherSubScreen.LoadScreen("EmptyScreen");
        }
    }
}
