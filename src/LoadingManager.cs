/*
 * When its entry animation finishes, this screen loads scene 1 for online mode or scene 2 for
 * offline mode. Any other mode value loads nothing.
 */
using UnityEngine;

public class LoadingManager : GUIItemsManager {

    public AIHandler _AIHandler;

    void Start() {
        Init();
    }

    public override void OnEntryAnimationCompleted() {
        print("load");
        switch (OnlineGameHandler._eGameStateMode) {
            case OnlineGameHandler.GameStateMode.Online:
                Application.LoadLevel(1);
                break;
            case OnlineGameHandler.GameStateMode.Offline:
                Application.LoadLevel(2);
                break;
        }
    }

    public override void OnExitAnimationCompleted() {
        
    }
}
