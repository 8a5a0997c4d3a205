/*
 * Shows the details of one horse from HorseManager's selected list, with next and previous buttons
 * to page through the horses and a race start countdown. _HorseNo is 1-based, and each read
 * subtracts 1 to index the list. Update calls AssignText and ShowTime every frame, so the labels,
 * the horse model and the stat bars keep following the shared data. The back button returns to the
 * screen stored in the screen manager's userdata.
 */
using UnityEngine;

public class HorseDetailsScreenManagerOnline : GUIItemsManager {

	public GUITexture _HorseNextBtn, _HorsePrevBtn;
	public int _HorseNo;
	public GUIText _NameValue, _AgeValue, _WeightValue, _SexValue, _FormValue, _OddsValue, _StartsValue, _FirstValue, _EarningsValue, _Last5RacesValue, _JockeyValue, _Traniner,_Owner;
	public Transform _TopSpeed, _Stamina;

    private string mTime;
    public GUIText _TimeToStartGame;
	// Use this for initialization
	void Start () {
		Init();
        // The starting horse number comes from HorseManager._HorseCount, so it must already be a
        // valid 1-based index before ChkForBtnActivation and AssignText run.
        _HorseNo = HorseManager.instance._HorseCount;
        print(_HorseNo);
		ChkForBtnActivation();
		AssignText();

	}

    public override void OnBackButton() { }
	public override void OnEntryAnimationCompleted () { }
	public override void OnExitAnimationCompleted () { }


	public override void OnSelectedEvent (GUIItem item){
		SoundHandler.instance.ButtonClick();
		if(item.name == "NextHorseBtn")
		{
			_HorseNo++;
			ChkForBtnActivation();
			AssignText();
		}
		if(item.name == "PrevHorseBtn")
		{
			_HorseNo--;
			ChkForBtnActivation();
			AssignText();
		}
		if(item.name == "BackBtn")
		{
			// The stored screen is loaded first, and only afterwards is userdata reset to
			// "MainMenu" when it was "DailyRaceForm" or "BetScreen".
			_screenManager.LoadScreen(_screenManager.userdata);
			if(_screenManager.userdata == "DailyRaceForm")
			{
				_screenManager.userdata = "MainMenu";
			}
			if(_screenManager.userdata == "BetScreen")
			{
				_screenManager.userdata = "MainMenu";
			}
		}
	}

	/// <summary>
	/// Hides the previous button on horse 1 and the next button on the last horse, and shows both
	/// in between. With a single horse the first branch wins, so only previous is hidden.
	/// </summary>
	public void ChkForBtnActivation()
	{
		if(_HorseNo == 1)
		{
			_HorsePrevBtn.gameObject.SetActive(false);
			_HorseNextBtn.gameObject.SetActive(true);
		}

		else if(_HorseNo == HorseManager.instance._SelectedHorse.Count)
		{
			_HorseNextBtn.gameObject.SetActive(false);
			_HorsePrevBtn.gameObject.SetActive(true);
		}
		else
		{
			_HorsePrevBtn.gameObject.SetActive(true);
			_HorseNextBtn.gameObject.SetActive(true);
		}	
	}
	  
	public void AssignText()
	{
		ChangeHorseTexture.instance.ChangeHorseAndJocky(_HorseNo - 1);
		string result = null;

		_NameValue.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Name;
		_AgeValue.text = (HorseManager.instance._SelectedHorse[_HorseNo - 1]._Age).ToString();
		_WeightValue.text = (HorseManager.instance._SelectedHorse[_HorseNo - 1]._Weight).ToString();
		_SexValue.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Sex;
		_OddsValue.text = (HorseManager.instance._SelectedHorse[_HorseNo - 1]._Odds).ToString();
		_JockeyValue.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Jockey;
		_Traniner.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Trainer;
		_Owner.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Owner;

		// Joins the previous results with a space after each one; result starts as null and string
		// concatenation treats it as empty, so two results 3 and 1 give "3 1 ".
		for(int i = 0; i < HorseManager.instance._SelectedHorse[_HorseNo - 1]._PreviousResult.Length; i++)
		{
			result = result + HorseManager.instance._HorseSelected[_HorseNo - 1]._PreviousResult[i] + " ";
		}
		_Last5RacesValue.text = result;
		_StartsValue.text = (HorseManager.instance._SelectedHorse[_HorseNo - 1]._Starts).ToString();
		_FirstValue.text = (HorseManager.instance._SelectedHorse[_HorseNo - 1]._Firsts).ToString();
		
		Vector3 _Scale = _TopSpeed.localScale;
		// The stat is turned into a bar width in thousandths, so a top speed of 750 gives a scale
		// of 0.75.
		_Scale.x = HorseManager.instance._SelectedHorse[_HorseNo - 1]._TopSpeed /1000.0f;
		// Moves the bar's centre by half the change in width, so a bar going from 0.8 to 0.6 moves
		// 0.1 to the left. On later frames the width already matches and the move is zero.
		_TopSpeed.position = new Vector3(_TopSpeed.position.x - (_TopSpeed.localScale.x - _Scale.x)/2,_TopSpeed.position.y,_TopSpeed.position.z);
		_TopSpeed.localScale = _Scale;

		_Scale = _Stamina.localScale;
		_Scale.x = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Stamina/1000.0f;
		_Stamina.position = new Vector3(_Stamina.position.x - (_Stamina.localScale.x - _Scale.x)/2,_Stamina.position.y,_Stamina.position.z);
		_Stamina.localScale = _Scale;
	} 

	void Update()
	{
		AssignText();
        ShowTime(OnlineGameHandler._GameLevelMode);
	}


    /// <summary>
    /// pValue is the 1-based game mode, so mode 1 reads index 0. Minutes and seconds are
    /// zero-padded to two digits: 3 min 7 s gives "RACE START TIME :03:07".
    /// </summary>
    void ShowTime(int pValue)
    {
        if (HorseDataOnlineManager.instance._TimeMin[pValue - 1] >= 10)
        {
            mTime = "RACE START TIME :" + HorseDataOnlineManager.instance._TimeMin[pValue - 1] + ":";
        }
        else
        {
            mTime = "RACE START TIME :0" + HorseDataOnlineManager.instance._TimeMin[pValue - 1] + ":";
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
