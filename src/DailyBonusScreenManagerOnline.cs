/*
 * Shows the daily bonus amount from DaillyBonusHandler and handles two buttons. Both return to
 * MainMenu and clear the sub-screen; only Collect pays the bonus first.
 */
using UnityEngine;

public class DailyBonusScreenManagerOnline : GUIItemsManager
{
    public GUIText _TotalBonusCoins;
	// Use this for initialization
	void Start () {
        Init();
        
        _TotalBonusCoins.text = DaillyBonusHandler.instance._CoinsValue .ToString();
	}

    public override void OnEntryAnimationCompleted()
    {
    }

    public override void OnExitAnimationCompleted()
    {
    }


    public override void OnSelectedEvent(GUIItem item)
    {
        SoundHandler.instance.ButtonClick();

        if (item.name == "HomeBtn")
        {
            GameHandler.instance._MainScreenManager.LoadScreen("MainMenu");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
        }

        if (item.name == "Collect")
        {
			// Credits the same _CoinsValue shown in Start to the bank before leaving, so Collect
			// pays and HomeBtn does not.
			DataHandler.instance.UpdateBankBalance(DaillyBonusHandler.instance._CoinsValue);
            GameHandler.instance._MainScreenManager.LoadScreen("MainMenu");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
        }

    }
}
