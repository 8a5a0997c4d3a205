/*
 * Turns on background full-screen ads at start and reloads the current scene once the entry
 * animation ends. An item named "Main" switches to GamePlayScreen.
 */
using UnityEngine;

public class LoadingPageScreenManager : GUIItemsManager 
{
    void Start() 
    {
        Init();
            ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
    }

    public override void OnEntryAnimationCompleted() 
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    public override void OnExitAnimationCompleted() {

    }

    public override void OnSelectedEvent(GUIItem item) {
        if (item.name == "Main") {
            _screenManager.LoadScreen("GamePlayScreen");
        }
    }
}
