/*
 * Manages the track data page. On start it opens the total bet list as its sub-screen and shows
 * the bank balance and the bet total. Buttons switch the main screen, page the offline bet list,
 * start the online race or clear all bets. UpdateText, which TotalBetScreenManagerOnline also
 * calls after each delete, keeps the texts and the race buttons in step with BetManager's bet
 * list. _RaceButton and _RaceButtonDisable act as a pair: which one shows depends on whether any
 * bet exists.
 */
using UnityEngine;

public class TrackDataScreenManagerOnline : GUIItemsManager
{
    public GUIText _BankBalance;
    public GUIText _TotalBets;
    public GUIText _PossibleWinText;

    public GameObject _RaceButton;
    public GameObject _RaceButtonDisable;


    string mTime;

    public GUIText _TimeToStartGame;




    // Use this for initialization
    void Start()
    {
        Init();

        // The sub-screen must hold TotalBetScreen before UpdateText runs, since deletes in that
        // list call back into this component.
        GameHandler.instance._SubScreen.LoadScreen("TotalBetScreen");
        UpdateText();
    }

    public override void OnBackButton()
    {


    }



    public override void OnEntryAnimationCompleted()
    {

        


        print("BetManager._BetNo  " + BetManager.instance._PlayerBets.Count);

        // With no bets the live race button is hidden; otherwise the disabled placeholder is.
        // UpdateText repeats this check whenever bets change.
        if (BetManager.instance._PlayerBets.Count == 0)
        {
            _RaceButton.SetActive(false);
        }
        else
        {
            _RaceButtonDisable.SetActive(false);
        }

        UpdateButton();
    }




    public override void OnExitAnimationCompleted()
    {
    }





    public override void OnSelectedEvent(GUIItem item)
    {
        if (item.name == "DailyRaceFormBtn")
        {
            _screenManager.LoadScreen("DailyRaceForm");
            _screenManager.userdata = "TrackData";
            GameHandler.instance._SubScreen.userdata = "TrackData";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();
        }

        if (item.name == "BetBtn")
        {
            _screenManager.LoadScreen("BetScreen");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();
        }

        if (item.name == "Horses")
        {
            _screenManager.LoadScreen("HorseDetails");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();
        }

        if (item.name == "HomeBtn")
        {
            _screenManager.LoadScreen("MainMenu");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();
        }

        if (item.name == "AddCoin")
        {
            _screenManager.LoadScreen("StoreScreen");
            _screenManager.userdata = "TrackData";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();
        }

        if (item.name == "Race")
        {

            // Race moves to the online start information screen and sets HorseDataOnlineManager to
            // its GameStart60MinBeforeStates screen state.
            GameHandler.instance._MainScreenManager.LoadScreen("OnlineGameStartInformation");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			HorseDataOnlineManager.instance._GameTimeScreen=HorseDataOnlineManager.GameTimeScreen.GameStart60MinBeforeStates;

            SoundHandler.instance.ButtonClick();
        }

        // Pre and Next move the offline TotalBetScreenManager list by one block of ten bets. They
        // shift _ValueAccordingBetsCount by 10 and multiplier by 1, then redraw the list.
        if (item.name == "Pre")
        {
            print("back");
            TotalBetScreenManager.instance._ValueAccordingBetsCount -= 10;
            TotalBetScreenManager.instance.multiplier--;
            TotalBetScreenManager.instance.AssignText();
            UpdateButton();
            SoundHandler.instance.ButtonClick();
        }

        if (item.name == "Next")
        {

            TotalBetScreenManager.instance._ValueAccordingBetsCount += 10;
            TotalBetScreenManager.instance.multiplier++;
            TotalBetScreenManager.instance.AssignText();
            UpdateButton();
            SoundHandler.instance.ButtonClick();
        }




        // Clear empties BetManager and DataHandler, redraws whichever bet list matches the current
        // online or offline mode, then refreshes this page's texts.
        if (item.name == "ClearBtn")
        {
            BetManager.instance.DeleteAll();
            DataHandler.instance.Clear();

            if (OnlineGameHandler._eGameStateMode == OnlineGameHandler.GameStateMode.Online)
            {
                TotalBetScreenManagerOnline.instance.AssignText();
            }
            else if (OnlineGameHandler._eGameStateMode == OnlineGameHandler.GameStateMode.Offline)
            {
                TotalBetScreenManager.instance.AssignText();
            }
            UpdateText();
            SoundHandler.instance.ButtonClick();
        }



    }


    /// <summary>
    /// Reads the online bank balance and the total of all bets, then shows the disabled race button
    /// whenever the bet list is empty.
    /// </summary>
    public void UpdateText()
    {
        _BankBalance.text = DataHandler.instance._OnlineBankBalance + "";
        _TotalBets.text = BetManager.instance.TotalBetAmountCount() + "" + DataHandler.instance._CointText;




        if (BetManager.instance._PlayerBets.Count == 0)
        {
            _RaceButton.SetActive(false);
            _RaceButtonDisable.SetActive(true);
        }
        else
        {
            _RaceButtonDisable.SetActive(false);
        }




    }

    public void UpdateButton()
    {
    }
	/// <summary>
	/// pValue is 1-based; minutes 12 and seconds 7 give "RACE START TIME :12:07", each part padded
	/// to two digits.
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
