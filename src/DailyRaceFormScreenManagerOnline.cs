/*
 * Drives the daily race form page. On start it fills the sub-screen with the horse selection view.
 * Button handlers switch the main screen and use _screenManager.userdata as a return target: Back
 * reloads whatever it holds, and the other buttons write DailyRaceForm into it. ShowTime formats a
 * race start time from HorseDataOnlineManager.
 */
using UnityEngine;

public class DailyRaceFormScreenManagerOnline : GUIItemsManager
{
	string mTime;

	public GUIText _TimeToStartGame;

    public GameObject[] _Button ;

    // Use this for initialization
    void Start()
    {
        Init();

        GameHandler.instance._SubScreen.LoadScreen("HorseSelectionScreen");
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
        if (item.name == "BackBtn")
        {
            // Loads the stored return screen before resetting userdata to MainMenu; swapping these
            // two steps would always send Back to MainMenu.
            _screenManager.LoadScreen(_screenManager.userdata);

            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            _screenManager.userdata = "MainMenu";

        }

        if (item.name == "PlayerDetails")
        {
            _screenManager.LoadScreen("HorseDetails");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            // Leaves DailyRaceForm in userdata as the return target for the HorseDetails screen.
            _screenManager.userdata = "DailyRaceForm";
        }

        if (item.name == "Race")
        {
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            _screenManager.LoadScreen("BetScreen");
            _screenManager.userdata = "DailyRaceForm";
        }

    }

    public void ButtonActiveAtHorseselection()
    {
        foreach (GameObject item in _Button)
        {
        }
    }




	/// <summary>
	/// pValue is 1-based into _TimeMin and _TimeSec; minutes 5 and seconds 30 give "RACE START TIME
	/// :05:30".
	/// </summary>
	void ShowTime(int pValue){
		if(HorseDataOnlineManager.instance._TimeMin[pValue - 1]>=10){
			mTime = "RACE START TIME :" + HorseDataOnlineManager.instance._TimeMin[pValue-1] + ":";
		}
		else{
			mTime = "RACE START TIME :0" + HorseDataOnlineManager.instance._TimeMin[pValue-1] + ":";
		}
		
		if(HorseDataOnlineManager.instance._TimeSec[pValue-1]>=10){
			mTime += HorseDataOnlineManager.instance._TimeSec[pValue-1];
		}
		else{
			mTime += "0" + HorseDataOnlineManager.instance._TimeSec[pValue-1];
		}
		_TimeToStartGame.text = mTime;
	}
}
