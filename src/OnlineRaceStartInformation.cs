/*
 * Shows the countdown to the chosen online race and offers two routes out. HOME returns to the
 * main menu with track selection in the sub-screen, and PLACE MORE BETS opens the bet screen. The
 * countdown label is rebuilt every frame for the current game mode.
 */
using UnityEngine;

public class OnlineRaceStartInformation : GUIItemsManager {

    private string mTime;
    public GUIText _TimeToStartGame;
	void Start () {
		Init();
	}
    void Update()
    {
        ShowTime(OnlineGameHandler._GameLevelMode);
    } 
	public override void OnEntryAnimationCompleted () {}
	public override void OnExitAnimationCompleted () {}
	public override void OnSelectedEvent (GUIItem item){
		SoundHandler.instance.ButtonClick();
		if(item.name == "HOME")
		{
			_screenManager.LoadScreen("MainMenu");
			GameHandler.instance._SubScreen.LoadScreen("TrackSelectionScreen");
		}
		else if(item.name == "PLACE MORE BETS")
		{
			_screenManager.LoadScreen("BetScreen");
		}
	}

    /// <summary>
    /// Reads the timer for the 1-based mode at index pValue - 1 and zero-pads both parts, so 12 min
    /// 5 s shows "12:05".
    /// </summary>
    void ShowTime(int pValue)
    {
        if (HorseDataOnlineManager.instance._TimeMin[pValue - 1] >= 10)
        {
            mTime = HorseDataOnlineManager.instance._TimeMin[pValue - 1] + ":";
        }
        else
        {
            mTime = "0" + HorseDataOnlineManager.instance._TimeMin[pValue - 1] + ":";
        }
        if (HorseDataOnlineManager.instance._TimeSec[pValue - 1] >= 10)
        {
            mTime += HorseDataOnlineManager.instance._TimeSec[pValue - 1];
        }
        else
        {
            mTime += "0" + HorseDataOnlineManager.instance._TimeSec[pValue - 1];
        }
        _TimeToStartGame.text = mTime;
    }
}
