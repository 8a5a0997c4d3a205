/*
 * Runs the bet slip screen: the player picks a bet mode, the horses for it, and stake amounts,
 * then places the bet or leaves for another screen. Mode state lives in the static
 * BetManager._BetNo, which is 1-based; every lookup into _TotalBetsType uses _BetNo-1. The box
 * tick lives in DataHandler._tick, and the stake multiplier in DataHandler._BoxMultipler, both
 * shared with other screens. Each button press ends the same way: CalculatePossibleWin runs, then
 * AssignTextValue rewrites the labels, then BoxUnBoxData resets the multiplier for the current
 * mode and adds the " * n" suffix. Modes 5 to 7 can be boxed, and for them a box that costs more
 * than the bank balance opens the NoMoreCoins sub screen instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class BetScreenManager : GUIItemsManager
{
	public GUITexture _PreVBetBtn, _NextBetBtn;
	public GUIText _BetType;
	public GUITexture[] _ChangeBtn;
	public GUIText[] _HorseDetails, _HorseOddsDetails;
	public GUITexture[] _HorseDetailsButton;
	public GUIText[] _HorseDetailsButtonText;
	public GUIText[] _PriceValueText;
	public GUIText _BankBalanceValueText, _SpentValueText, _PossibleWinText,_PossibleWinBGText;
	public GUITexture _BetBtn, _BetDisable, _ContinueBtn, _ContinueDisable;
	public GUITexture[] _EnableButton, _DisableButton;
	public GUITexture _Tick;
	public GameObject _TickBoxes, _TickInstruction;
	/// <summary>
	/// Holds the 1-based position of the last match found by ChangeHorseSelected; it keeps that
	/// value between calls.
	/// </summary>
	private int horseValue;
	public HIghLightEffect _HIghLightEffect;

	public Transform _SelectOneBetsPopUp;
	private Transform mt_PopUp,mt_PopUpParent;
	
	public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;
	
	public GUIText _ChangeText , _ChangeTextDropShadow;

    public GameObject AddCoin, CoinsBar;
	// Use this for initialization
	void Start () 
	{
		// Order matters here: the bet type labels and horse rows are set up first, the possible
		// win is worked out before AssignTextValue prints it, and CheckTick(false) then re-applies
		// the saved tick state without toggling it.
		Init ();
        
        customStatus();

		ChkChangeBetTypeBtnActivation ();
		DataHandler.instance.CalculatePossibleWin ();
		AssignTextValue ();
		CheckTick (false);
		ContinueButton ();
		
		// PopUpManager is looked up by name once; the BetBtnDisable handler parents its popups
		// under it.
		mt_PopUpParent = GameObject.Find ("PopUpManager").transform;
		
		// The box tick controls exist only for modes 5 to 7, so for modes 1 to 4 they are hidden.
		if(BetManager._BetNo<5)
		{
			_TickBoxes.gameObject.SetActive (false);	
			_TickInstruction.gameObject.SetActive (false);
		}
		else
		{
			_TickBoxes.gameObject.SetActive (true);	
			_TickInstruction.gameObject.SetActive (true);	
		}
		
		_GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();
		
		// With no bets placed yet, back leads to MainMenu rather than TrackData, so the change
		// label reads HOME to match.
		if(BetManager.instance._PlayerBets.Count == 0)
		{
			_ChangeText.text = "HOME";
			_ChangeTextDropShadow.text = "HOME";
		}

    }
	
	/// <summary>
	/// For the Custom, CustomWithQuit, CustomWithIAP and FreeWithOutIAP builds, this hides the
	/// add-coin object and disables the coin bar button; the other build types leave both as they
	/// are.
	/// </summary>
	void customStatus()
	{
		switch (ExternalInterfaceHandler.Instance.BuildType) {
				case eEXTERNAL_Build_Type.Free:
					break;
			
				case eEXTERNAL_Build_Type.Premium:
					break;
			
				case eEXTERNAL_Build_Type.Custom:
					CoinsBar.GetComponent<GUIItemButton> ().enabled = false;
					AddCoin.SetActive(false);
					break;
				case eEXTERNAL_Build_Type.CustomWithQuit:
					CoinsBar.GetComponent<GUIItemButton> ().enabled = false;
					AddCoin.SetActive(false);
					break;
				case eEXTERNAL_Build_Type.CustomWithIAP:
					CoinsBar.GetComponent<GUIItemButton> ().enabled = false;
					AddCoin.SetActive(false);
					break;
					case eEXTERNAL_Build_Type.FreeWithOutIAP:
						CoinsBar.GetComponent<GUIItemButton> ().enabled = false;
						AddCoin.SetActive(false);
						break;
				case eEXTERNAL_Build_Type.FreeWithAlphonso:
					break;
		}
	}
	
	public override void OnEntryAnimationCompleted ()
	{
		_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
		
		
		
	}	
	
	public override void OnExitAnimationCompleted ()
	{
		// Clears the children held by the popup handler once the screen has finished leaving.
		PopUphandler.mi_Instance.DestroyGameObjectChild();
		
	}
	
	/// <summary>
	/// Does the same as the BackBtn case in OnSelectedEvent: MainMenu plus an empty sub screen when
	/// no bets exist, TrackData otherwise.
	/// </summary>
	public override void OnBackButton()
	{
		if(BetManager.instance._PlayerBets.Count == 0) 
		{
			_screenManager.LoadScreen ("MainMenu");
			GameHandler.instance._SubScreen.LoadScreen ("EmptyScreen");
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		else
		{
			_screenManager.LoadScreen ("TrackData");
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{
		// The click sound plays for every item. The handlers that follow are separate if blocks
		// matched on the GameObject name, so an item whose name matches none of them does nothing
		// more.
		SoundHandler.instance.ButtonBetPageClick();

		if (item.name == "BackBtn") 
		{
			if (BetManager.instance._PlayerBets.Count == 0) 
			{
				_screenManager.LoadScreen ("MainMenu");
				GameHandler.instance._SubScreen.LoadScreen ("EmptyScreen");
				_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
			}
			else
			{
				_screenManager.LoadScreen ("TrackData");
				_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
			}
		}

		if (item.name == "Change1Btn")
		{
			// Each Change button passes its row index (0 to 3) as the horse to replace, and stores
			// that horse's 1-based position in the selected list as HorseManager._HorseCount
			// before the race form opens.
			_screenManager.LoadScreen ("DailyRaceForm");
			_screenManager.userdata = "BetScreen";
			DataHandler._HorseToBeChanged = 0 ;
			HorseManager.instance._HorseCount = ChangeHorseSelected(0);
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		if (item.name == "Change2Btn")
		{
			_screenManager.LoadScreen ("DailyRaceForm");
			_screenManager.userdata = "BetScreen";
			DataHandler._HorseToBeChanged = 1 ;
			HorseManager.instance._HorseCount = ChangeHorseSelected(1);
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		if (item.name == "Change3Btn")
		{
			_screenManager.LoadScreen ("DailyRaceForm");
			_screenManager.userdata = "BetScreen";
			DataHandler._HorseToBeChanged = 2 ;
			HorseManager.instance._HorseCount = ChangeHorseSelected(2);
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		if (item.name == "Change4Btn")
		{
			_screenManager.LoadScreen ("DailyRaceForm");
			_screenManager.userdata = "BetScreen";
			DataHandler._HorseToBeChanged = 3 ;
			HorseManager.instance._HorseCount = ChangeHorseSelected(3);
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		
		if (item.name == "PrevBetBtn") 
		{
			// The mode number never drops below 1. The horse selection, possible win and labels
			// are then rebuilt for the new mode, and the tick controls are shown only when it is 5
			// or higher.
			if (BetManager._BetNo > 1)
				BetManager._BetNo --;
			ChkChangeBetTypeBtnActivation();
			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			_TickBoxes.SetActive(BetManager._BetNo >= 5);
			_TickInstruction.gameObject.SetActive (BetManager._BetNo >= 5);
			BoxUnBoxData();
		}
		
		if (item.name == "1Mode") 
		{
			// Modes 1 to 4 cannot be boxed, so the tick controls are hidden, and BoxUnBoxData
			// below resets the multiplier to 1.
			_TickBoxes.SetActive(false);
			_TickInstruction.gameObject.SetActive (false);
			BetManager._BetNo = 1;
			ChkChangeBetTypeBtnActivation();
			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		
		if (item.name == "2Mode") 
		{
			_TickBoxes.SetActive(false);
			_TickInstruction.gameObject.SetActive (false);
			BetManager._BetNo = 2;
			ChkChangeBetTypeBtnActivation();
			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		
		if (item.name == "3Mode") 
		{
			_TickBoxes.SetActive(false);
			_TickInstruction.gameObject.SetActive (false);
			BetManager._BetNo = 3;
			ChkChangeBetTypeBtnActivation();
			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		
		if(item.name == "4Mode")
		{
			_TickBoxes.SetActive(false);
			_TickInstruction.gameObject.SetActive (false);
			BetManager._BetNo = 4;
			ChkChangeBetTypeBtnActivation();
			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		
		if(item.name == "5Mode")
		{
			// The multiplier is saved so it can be restored if the boxed stake is unaffordable. It
			// only becomes 2 when it was 6, 24 or 1; any other value is left as it is.
			int pTempBoxMultipler = DataHandler.instance._BoxMultipler;
			
			if(DataHandler.instance._BoxMultipler == 6 || DataHandler.instance._BoxMultipler == 24 || DataHandler.instance._BoxMultipler == 1)
			{
				DataHandler.instance._BoxMultipler = 2;
			}
			
			// The check applies only when the box is ticked. Example: balance 50, spent 30,
			// multiplier 2 gives 60 > 50, so NoMoreCoins opens, input is disabled, the multiplier
			// goes back to its saved value, and the mode stays unchanged.
			if((DataHandler.instance._BankBalance < (DataHandler.instance.GetSpentValue()*DataHandler.instance._BoxMultipler))&& DataHandler._tick)
			{
				GameHandler.instance._SubScreen.LoadScreen ("NoMoreCoins");
				GameHandler.instance._MainScreenManager.DisableInput();
				
				DataHandler.instance._BoxMultipler = pTempBoxMultipler;
			}
			else
			{
				_TickBoxes.SetActive(true);
				_TickInstruction.gameObject.SetActive (true);
				BetManager._BetNo = 5;
				ChkChangeBetTypeBtnActivation();
				HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			
				DataHandler.instance.CalculatePossibleWin();
				AssignTextValue();
				BoxUnBoxData();
			}
		}
		
		if(item.name == "6Mode")
		{
			// Same as 5Mode but with multiplier 6; it is set only when the current value is 2, 24
			// or 1. On success this branch also re-enables main screen input.
			int pTempBoxMultipler = DataHandler.instance._BoxMultipler;
			
			if(DataHandler.instance._BoxMultipler == 2 || DataHandler.instance._BoxMultipler == 24 || DataHandler.instance._BoxMultipler == 1)
			{
				DataHandler.instance._BoxMultipler = 6;
			}
			
			if((DataHandler.instance._BankBalance < (DataHandler.instance.GetSpentValue()*DataHandler.instance._BoxMultipler))&& DataHandler._tick)
			{
				GameHandler.instance._SubScreen.LoadScreen ("NoMoreCoins");
				GameHandler.instance._MainScreenManager.DisableInput();
				
				DataHandler.instance._BoxMultipler = pTempBoxMultipler;
			}
			else
			{
				_TickBoxes.SetActive(true);
				_TickInstruction.gameObject.SetActive (true);
				BetManager._BetNo = 6;
				ChkChangeBetTypeBtnActivation();
				HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			
				DataHandler.instance.CalculatePossibleWin();
				AssignTextValue();
				BoxUnBoxData();
				GameHandler.instance._MainScreenManager.EnableInput();
			}
		}
		
		if(item.name == "7Mode")
		{
			// Same as 5Mode but with multiplier 24; it is set only when the current value is 2, 6
			// or 1.
			int pTempBoxMultipler = DataHandler.instance._BoxMultipler;
			
			if(DataHandler.instance._BoxMultipler == 2 || DataHandler.instance._BoxMultipler == 6 || DataHandler.instance._BoxMultipler == 1)
			{
				DataHandler.instance._BoxMultipler = 24;
			}
			
			if((DataHandler.instance._BankBalance < (DataHandler.instance.GetSpentValue()*DataHandler.instance._BoxMultipler))&& DataHandler._tick)
			{
				GameHandler.instance._SubScreen.LoadScreen ("NoMoreCoins");
				GameHandler.instance._MainScreenManager.DisableInput();
				
				DataHandler.instance._BoxMultipler = pTempBoxMultipler;
			}
			else
			{
				_TickBoxes.SetActive(true);
				_TickInstruction.gameObject.SetActive (true);
				BetManager._BetNo = 7;
				ChkChangeBetTypeBtnActivation();
				HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			
				DataHandler.instance.CalculatePossibleWin();
				AssignTextValue();
				BoxUnBoxData();
			}
		}
		
		if (item.name == "NextBetBtn") 
		{
			// Moves forward no further than the number of bet types. The first BoxUnBoxData call
			// sets the multiplier for the new mode before the affordability check; when the boxed
			// cost exceeds the balance, the mode steps back by one.
			if (BetManager._BetNo < BetManager.instance._TotalBetsType.Count)
				BetManager._BetNo ++;
			BoxUnBoxData();
			if((DataHandler.instance._BankBalance < (DataHandler.instance.GetSpentValue()*DataHandler.instance._BoxMultipler))&& DataHandler._tick)
			{
				GameHandler.instance._SubScreen.LoadScreen ("NoMoreCoins");
				GameHandler.instance._MainScreenManager.DisableInput();
				BetManager._BetNo --;
			}
			ChkChangeBetTypeBtnActivation();
			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			// AssignTextValue rewrites the spent text, so the BoxUnBoxData call after it adds the
			// " * n" suffix only once.
			AssignTextValue();
			_TickBoxes.SetActive(BetManager._BetNo >= 5);
			_TickInstruction.gameObject.SetActive (BetManager._BetNo >= 5);
			BoxUnBoxData();
		}
		
		if (item.name == "Price1Bg") 
		{
			// Passes the price slot index (0 to 5) to AddToSpent, then refreshes the possible win,
			// the labels and the box suffix. Every price button also turns off the highlight
			// effect.
			DataHandler.instance.AddToSpent(0);
			
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue ();
			BoxUnBoxData();
			_HIghLightEffect._EffectShow = false;
		}
		
		if (item.name == "Price2Bg") 
		{
			DataHandler.instance.AddToSpent(1);
			
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue ();
			BoxUnBoxData();
			_HIghLightEffect._EffectShow = false;
		}
		
		if (item.name == "Price3Bg") 
		{
			DataHandler.instance.AddToSpent(2);
			
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue ();
			BoxUnBoxData();
			_HIghLightEffect._EffectShow = false;
		}
		
		if (item.name == "Price4Bg") 
		{
			DataHandler.instance.AddToSpent(3);
			
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue ();
			BoxUnBoxData();
			_HIghLightEffect._EffectShow = false;
		}
		
		if (item.name == "Price5Bg") 
		{
			// This slot calls BoxUnBoxData both before and after the stake changes; the
			// AssignTextValue in between resets the spent text, so the suffix shows once.
			BoxUnBoxData();
			
			DataHandler.instance.AddToSpent(4);
			
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue ();
			BoxUnBoxData();
			_HIghLightEffect._EffectShow = false;
		}
		
		if (item.name == "Price6Bg") 
		{
			// Only acts when the saved BankBalance preference is non-zero. Slot 5 is first set to
			// that balance minus the money already on this bet, then added, e.g. saved 500 with
			// 120 already bet gives a slot value of 380.
			if(PlayerPrefs.GetInt("BankBalance")!=0)
			{
				BoxUnBoxData();
				DataHandler.instance._BettingCost[5] = PlayerPrefs.GetInt("BankBalance")-DataHandler.instance._TotalBetMoneyForOneBet;
				DataHandler.instance.AddToSpent(5);
			
				DataHandler.instance.CalculatePossibleWin();
				AssignTextValue();
				BoxUnBoxData();
			}
			_HIghLightEffect._EffectShow = false;
		}
		
		
		if (item.name == "BetBtn")
		{
			// Charges the stake times the box multiplier to the running spent total and to the
			// balance, e.g. 20 with multiplier 6 takes 120 off.
			DataHandler.instance.miTotalSpentValue += (DataHandler.instance._TotalBetMoneyForOneBet*DataHandler.instance._BoxMultipler);
			DataHandler.instance._BankBalance -= (DataHandler.instance._TotalBetMoneyForOneBet*DataHandler.instance._BoxMultipler);
			DataHandler.instance._TotalBetMoneyForOneBet = 0;
			DataHandler.instance.UpdateBankBalance(DataHandler.instance._TotalBetMoneyForOneBet*DataHandler.instance._BoxMultipler);
			PlayerBet pBets = new PlayerBet();
			pBets._BetAmount = DataHandler.instance.GetSpentValue();
			pBets._BetType = BetManager.instance._TotalBetsType[BetManager._BetNo-1]._BetName;
			pBets._BoxEnable = DataHandler._tick;
			pBets._BoxMultipler = DataHandler.instance._BoxMultipler;
			// Copies one horse number for each horse in _BetHorse, so _HorseNo must have at least
			// that many entries.
			for(int horseCount = 0; horseCount < HorseManager.instance._BetHorse.Count; horseCount ++)
			{
				pBets._HorseNo.Add(HorseManager.instance._HorseNo[horseCount]);
			}
			BetManager.instance.AddBets(pBets);
			DataHandler.instance.AssignSpentValue();
			_BetBtn.gameObject.SetActive (false);
			_BetDisable.gameObject.SetActive (true);
			ContinueButton();
			// The spent label text is saved before LoadScreen and written back afterwards, so the
			// label keeps the value it had before the screen changes.
			string spentText = _SpentValueText.text;
			_screenManager.LoadScreen ("TrackData");
			_SpentValueText.text = spentText;
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		
		if (item.name == "BetBtnDisable") 
		{
			// Each press instantiates another popup under PopUpManager and raises that parent by
			// 0.05 units on y.
			mt_PopUp = Instantiate (_SelectOneBetsPopUp) as Transform;
			mt_PopUp.parent = mt_PopUpParent;
			mt_PopUpParent.position += 0.05f * Vector3.up;
		}
		
		if (item.name == "ClearBtn") 
		{
			// Removes all placed bets and the data handler's stakes, refreshes the labels, and
			// leaves only the disabled bet button showing.
			BetManager.instance.DeleteAll();
			DataHandler.instance.Clear();
			
			AssignTextValue();
			_BetBtn.gameObject.SetActive (false);
			_BetDisable.gameObject.SetActive (true);
			ContinueButton();
			DataHandler.instance._TotalBetMoneyForOneBet = 0;
			BoxUnBoxData();
		}
		
		
		if (item.name == "Details1Btn") 
		{
			// Details buttons look up the horse in row 0 to 3 the same way the Change buttons do,
			// but open HorseDetails without setting _HorseToBeChanged.
			HorseManager.instance._HorseCount = ChangeHorseSelected(0);
			_screenManager.LoadScreen ("HorseDetails");
			_screenManager.userdata = "BetScreen";
		}
		
		if (item.name == "Details2Btn") 
		{
			HorseManager.instance._HorseCount = ChangeHorseSelected(1);
			_screenManager.LoadScreen ("HorseDetails");	
			_screenManager.userdata = "BetScreen";
		}
		
		if (item.name == "Details3Btn") 
		{
			HorseManager.instance._HorseCount = ChangeHorseSelected(2);
			_screenManager.LoadScreen ("HorseDetails");	
			_screenManager.userdata = "BetScreen";
		}
		
		if (item.name == "Details4Btn") 
		{
			HorseManager.instance._HorseCount = ChangeHorseSelected(3);
			_screenManager.LoadScreen ("HorseDetails");	
			_screenManager.userdata = "BetScreen";
		}
		
		if (item.name == "RaceFormBtm") 
		{
			_screenManager.LoadScreen ("DailyRaceForm");	
			_screenManager.userdata = "BetScreen";
			// The race form opens with the first horse set as the one to replace.
			DataHandler._HorseToBeChanged = 0 ;
		}
		
		if (item.name == "TickBg")
		{
			// Passing true makes CheckTick toggle the box state instead of only re-applying it.
			CheckTick(true);
		}
		
		if(item.name == "ContinueButton")
		{
			_screenManager.LoadScreen ("TrackData");
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		
		if(item.name == "TickInfo")
		{
			 print ("Load Page");
			// The box information page opens on the other sub screen, and input is disabled on
			// both the main screen and that sub screen.
			GameHandler.instance._OtherSubScreen.LoadScreen ("BoxInformationPage");
			GameHandler.instance._MainScreenManager.DisableInput();
			GameHandler.instance._OtherSubScreen.DisableInput();
		}
		
		if(item.name == "BankButton")
		{
			_screenManager.LoadScreen ("StoreScreen");
			_screenManager.userdata = "BetScreen";
			GameHandler.instance._SubScreen.LoadScreen ("EmptyScreen");
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
	}
	
	/// <summary>
	/// Sets the bet type label, marks the current mode button, and shows the change, detail and
	/// odds rows only for the first _NoOfHorse rows. Example: a bet type with 2 horses and 4 rows
	/// shows rows 0 and 1 and hides rows 2 and 3. The row arrays must be at least as long as
	/// _ChangeBtn.
	/// </summary>
	public void ChkChangeBetTypeBtnActivation()
	{
		_BetType.text = BetManager.instance._TotalBetsType[BetManager._BetNo-1]._BetName;
		for(int i=0;i<_ChangeBtn.Length;i++)
		{
			int pNumberOfHorse = BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse;
			AccordingToBetEnableDisableGUI(BetManager._BetNo);
			if(i<=pNumberOfHorse-1)
			{
				_ChangeBtn[i].gameObject.SetActive(true);
				_HorseDetails[i].gameObject.SetActive(true);
				_HorseOddsDetails[i].gameObject.SetActive(true);
				_HorseDetailsButton[i].gameObject.SetActive(true);
				_HorseDetailsButtonText[i].gameObject.SetActive(true);
			}	
			else
			{
				_ChangeBtn[i].gameObject.SetActive(false);
				_HorseDetails[i].gameObject.SetActive(false);
				_HorseOddsDetails[i].gameObject.SetActive(false);
				_HorseDetailsButton[i].gameObject.SetActive(false);
				_HorseDetailsButtonText[i].gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Price labels are written for every slot except the last entry of _PriceValueText, which is
	/// left unchanged. Each label is the coin text prefix followed by the number.
	/// </summary>
	public void AssignTextValue()
	{
		for(int i=0;i<_PriceValueText.Length-1;i++)
		{
			_PriceValueText[i].text = DataHandler.instance._CointText + DataHandler.instance._BettingCost[i];
		}
		_BankBalanceValueText.text = DataHandler.instance._CointText + DataHandler.instance._BankBalance;
		_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
		_PossibleWinText.text = DataHandler.instance._CointText + DataHandler.instance.GetPossiblewinValue();
		// _HorseDetails and _HorseOddsDetails must hold at least _BetHorse.Count entries, and
		// _HorseNo must be index-aligned with _BetHorse.
		for(int i=0;i<HorseManager.instance._BetHorse.Count;i++)
		{
			_HorseDetails[i].text = HorseManager.instance._HorseNo[i].ToString() +"     "+ HorseManager.instance._BetHorse[i]._Name;
			_HorseOddsDetails[i].text = "ODDS : "+ HorseManager.instance._BetHorse[i]._Odds;
		}
		// The bet button becomes usable only once the spent value is above zero; otherwise the
		// disabled copy, which opens a popup, is shown.
		if(DataHandler.instance.GetSpentValue() > 0)
		{
			_BetBtn.gameObject.SetActive (true);
			_BetDisable.gameObject.SetActive (false);
		}
		else
		{
			_BetBtn.gameObject.SetActive (false);
			_BetDisable.gameObject.SetActive (true);
		}
	}
	
	/// <summary>
	/// Turns every mode button to its enabled look, then swaps only the current mode's button to
	/// its disabled copy. Example: mode 3 swaps index 2. _DisableButton must be as long as
	/// _EnableButton, and the mode must be between 1 and the array length.
	/// </summary>
	public void AccordingToBetEnableDisableGUI (int pGameModeValue) 
	{
		for(int i=0;i<_EnableButton.Length;i++)
		{
			_EnableButton[i].gameObject.SetActive(true);
			_DisableButton[i].gameObject.SetActive(false);
		}
		_EnableButton[pGameModeValue-1].gameObject.SetActive(false);
		_DisableButton[pGameModeValue-1].gameObject.SetActive(true);
	}
			
	/// <summary>
	/// When the box is off, the multiplier for a boxed mode is set first so the cost check sees the
	/// boxed price. Example: mode 7, stake 10, balance 200 gives 240 &gt; 200, so NoMoreCoins opens
	/// and nothing toggles. The check runs only while the box is off, and it also runs from Start
	/// with pButtonClick false.
	/// </summary>
	private void CheckTick(bool pButtonClick)
	{
		if(DataHandler._tick == false)
		{
			switch (BetManager._BetNo)
			{
				case 5:
					DataHandler.instance._BoxMultipler = 2;
					break;
				case 6:
					DataHandler.instance._BoxMultipler = 6;
					break;
				case 7:
					DataHandler.instance._BoxMultipler = 24;
					break;
			}
		}
		if((DataHandler.instance._BankBalance < ((DataHandler.instance._TotalBetMoneyForOneBet*DataHandler.instance._BoxMultipler)))&& !DataHandler._tick)
		{
			GameHandler.instance._SubScreen.LoadScreen ("NoMoreCoins");
			GameHandler.instance._MainScreenManager.DisableInput();
		}
		else
		{
			// A click flips the tick; turning it off also resets the multiplier to 1. Without a
			// click, the existing state is only redrawn.
			if(pButtonClick)
			{
				if(DataHandler._tick == false)
				{
					DataHandler._tick = true;
				}
			    else if(DataHandler._tick)
			    {
					DataHandler._tick = false;
					DataHandler.instance._BoxMultipler = 1;
			    }
			}
			BoxUnBoxData();
			if(DataHandler._tick == false)
			{
				_Tick.gameObject.SetActive(false);
			}
			else if(DataHandler._tick)
			{
				_Tick.gameObject.SetActive(true);
			}
		}
						
	}
	
	void ContinueButton() 
	{
	}
	
	/// <summary>
	/// Sets the multiplier from the mode and the tick: 1 for modes 1 to 4 or an unticked box,
	/// otherwise 2, 6 or 24 for modes 5, 6 and 7. Unticked, it rewrites the spent text; ticked, it
	/// adds to the current text. Example: mode 6 ticked with the text at the prefix plus 10 ends as
	/// that text followed by " * 6". Calling it twice without a rewrite between adds the suffix
	/// twice.
	/// </summary>
	void BoxUnBoxData()
	{
		switch (BetManager._BetNo)
		{
			case 1:
			{
				DataHandler.instance._BoxMultipler = 1;
			   _SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
			}break;
			
			case 2:
			{
				DataHandler.instance._BoxMultipler = 1;
				_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
			}break;
			
			case 3:
			{
				DataHandler.instance._BoxMultipler = 1;
				_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
			}break;
			
			case 4:
			{
				DataHandler.instance._BoxMultipler = 1;
				_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
			}break;
			
			case 5:
			{
				if(DataHandler._tick == false)
				{
					
					DataHandler.instance._BoxMultipler = 1;
				_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
				}
				else if(DataHandler._tick)
				{
					DataHandler.instance._BoxMultipler = 2;
				_SpentValueText.text += (" * " + DataHandler.instance._BoxMultipler);
				}
			}break;
			
			case 6:
			{
				if(DataHandler._tick == false)
				{
					
					DataHandler.instance._BoxMultipler = 1;
					_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
				}
				else if(DataHandler._tick)
				{
					DataHandler.instance._BoxMultipler = 6;
					_SpentValueText.text += (" * " + DataHandler.instance._BoxMultipler);
				}
			}break;
			
			case 7:
			{
				if(DataHandler._tick == false)
				{
					
					DataHandler.instance._BoxMultipler = 1;
					_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
				}
				else if(DataHandler._tick)
				{
					DataHandler.instance._BoxMultipler = 24;
					_SpentValueText.text += (" * " + DataHandler.instance._BoxMultipler);
				}
			}break;
		}
	}
	
	/// <summary>
	/// Scans the first eight entries of _SelectedHorse, which must hold at least eight, for the
	/// name of bet row pChangeValue, and returns the last match as a 1-based position, e.g. a match
	/// at index 3 gives 4. If no name matches, the value from the previous call comes back.
	/// </summary>
	private int ChangeHorseSelected(int pChangeValue)
	{
		for(int i=0;i<8;i++)
		{
		  if(HorseManager.instance._BetHorse[pChangeValue]._Name == HorseManager.instance._SelectedHorse[i]._Name)
		  {
			  	horseValue = i+1;
		  }
		}
		MonoBehaviour.print(horseValue);
		return horseValue;
	}
} 
