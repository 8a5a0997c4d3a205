/*
 * Runs the online betting screen: picking a bet type, setting the stake, toggling box betting,
 * placing a bet, and moving to the other screens. Start fills the screen once, Update refreshes
 * the race start time every frame, and OnSelectedEvent handles each button by its GameObject name.
 * State is shared through static BetManager._BetNo (the bet type, starting at 1), static
 * DataHandler._tick (box mode on or off) and DataHandler.instance._BoxMultipler. Most handlers
 * change that state, then call ChkChangeBetTypeBtnActivation, AssignSelectedHorseForBet,
 * CalculatePossibleWin, AssignTextValue and BoxUnBoxData in that order. BoxUnBoxData comes last
 * because it appends the multiplier to the spent text that AssignTextValue writes.
 */
using UnityEngine;

public class BetScreenManagerOnline : GUIItemsManager {

	// BettingScreen Change Bet Type Buttons
	[Header("BUTTONS")]
	public GUITexture _PreVBetBtn;
	public GUITexture _NextBetBtn;
	public GUIText _BetType;
	// Change Horse Buttons
	public GUITexture[] _ChangeBtn;
	// Horse Details Button
	public GUITexture[] _HorseDetailsButton;
	public GUIText[] _HorseDetailsButtonText;

	// Horse Details
	[Header("TEXT")]
	public GUIText[] _HorseDetails;
	// Horse Price Details
	public GUIText[] _PriceValueText;
	// Bank Balance
	public GUIText _BankBalanceValueText;
	// Spent Value
	public GUIText _SpentValueText;
	// Possible Win
	public GUIText _PossibleWinText;
	// Bet Btn
	public GUITexture _BetBtn;
	public GUITexture _BetDisable;

	// Continue Btn
	public GUITexture _ContinueBtn;
	public GUITexture _ContinueDisable;

	// Bet Type Change Mode btn Enable/Disable
	public GUITexture[] _EnableButton;
	public GUITexture[] _DisableButton;

	// Tick for betting
	public GUITexture _Tick;
	public GameObject _TickBoxes;
	/// <summary>
	/// Last 1-based horse position found by ChangeHorseSelected. It is a field, so when a call
	/// finds no name match it returns the value left by the previous call.
	/// </summary>
	private int horseValue;
	/// <summary>
	/// Race start label text, rebuilt from scratch every frame by ShowTime.
	/// </summary>
	private string mTime;

	public GUIText _TimeToStartGame;

	public int[] _HorseNoCount;


	// Use this for initialization
	void Start () {
		// Order matters here: the bet type UI and horse slots are set up first, then the possible
		// win is computed so AssignTextValue can show it, and CheckTick(false) then syncs the tick
		// image and appends the multiplier to the spent text without toggling anything.
		Init();
		ChkChangeBetTypeBtnActivation();
		DataHandler.instance.CalculatePossibleWin();
		AssignTextValue();
		CheckTick(false);
		ContinueButton();
		// Tick boxes appear only for bet types 5 to 7, the types that BoxUnBoxData gives a
		// multiplier.
		if(BetManager._BetNo > 4 )
			_TickBoxes.SetActive(true);
	}

	/// <summary>
	/// Seconds to wait after a bet is placed before Update pauses the game through StopTime.
	/// </summary>
	public float _TimeInterval = 1;
	/// <summary>
	/// Set by the Bet button; while true, Update measures time since mfTime and clears it after
	/// StopTime runs once.
	/// </summary>
	private bool mBet = false;
	/// <summary>
	/// Time.time when the Bet button was pressed, used by Update for the delay.
	/// </summary>
	private float mfTime = 0.0f;
	// Update is called once per frame
	void Update () {
		// _GameLevelMode is used as a 1-based index into the online race time arrays, so it must
		// be at least 1.
		ShowTime(OnlineGameHandler._GameLevelMode);

		// One-shot delay: with the default interval of 1, the game is paused on the first frame
		// more than one second after the bet was placed.
		if( mBet && Time.time - mfTime > _TimeInterval)
		{
			print(Time.time);
			StopTime();
			mBet = false;
		}


	}

	public override void OnEntryAnimationCompleted ()
	{
	
	}

	public override void OnExitAnimationCompleted ()
	{
	
	}

	public override void OnSelectedEvent (GUIItem item)
	{
		SoundHandler.instance.ButtonClick();

		// With no placed bets the player goes back to the main menu and the sub screen is emptied;
		// with at least one bet the track screen loads instead.
		if(item.name == "BackBtn")
		{
			if(BetManager.instance._PlayerBets.Count == 0)
			{
				_screenManager.LoadScreen("MainMenu");
				// disable back & history button
				GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			}
			else
			{
				_screenManager.LoadScreen("TrackData");
			}
		}

		// Each Change button opens the race form with "BetScreen" as userdata and stores its slot
		// index (0 to 3) as the horse to replace. It also stores that horse's 1-based position in
		// the selected list.
		if(item.name == "Change1Btn")
		{
			_screenManager.LoadScreen("DailyRaceForm");
			_screenManager.userdata = "BetScreen";
			DataHandler._HorseToBeChanged = 0;
			HorseManager.instance._HorseCount = ChangeHorseSelected(0);
		}
		else if(item.name == "Change2Btn")
		{
			_screenManager.LoadScreen("DailyRaceForm");
			_screenManager.userdata = "BetScreen";
			DataHandler._HorseToBeChanged = 1;
			HorseManager.instance._HorseCount = ChangeHorseSelected(1);
		}
		else if(item.name == "Change3Btn")
		{
			_screenManager.LoadScreen("DailyRaceForm");
			_screenManager.userdata = "BetScreen";
			DataHandler._HorseToBeChanged = 2;
			HorseManager.instance._HorseCount = ChangeHorseSelected(2);
		}
		else if(item.name == "Change4Btn")
		{
			_screenManager.LoadScreen("DailyRaceForm");
			_screenManager.userdata = "BetScreen";
			DataHandler._HorseToBeChanged = 3;
			HorseManager.instance._HorseCount = ChangeHorseSelected(3);
		}

		#region Change Betting Mode
		// Moves one bet type down but stops at 1. Box multipliers only grow with the bet number
		// (2, 6, 24), so this path has no balance check.
		if(item.name == "PrevBetBtn")
		{
			if(BetManager._BetNo > 1)
				BetManager._BetNo--;
			ChkChangeBetTypeBtnActivation();

			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			// The tick boxes stay visible only for box bet types 5 to 7.
			_TickBoxes.SetActive(BetManager._BetNo >= 5);
			BoxUnBoxData();
		}
		else if(item.name == "1Mode")
		{
			// Modes 1 to 4 hide the tick boxes, and BoxUnBoxData resets their multiplier to 1.
			_TickBoxes.SetActive(false);

			BetManager._BetNo = 1;
			ChkChangeBetTypeBtnActivation();

			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		else if(item.name == "2Mode")
		{
			_TickBoxes.SetActive(false);

			BetManager._BetNo = 2;
			ChkChangeBetTypeBtnActivation();

			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		else if(item.name == "3Mode")
		{
			_TickBoxes.SetActive(false);

			BetManager._BetNo = 3;
			ChkChangeBetTypeBtnActivation();

			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		else if(item.name == "4Mode")
		{
			_TickBoxes.SetActive(false);


			BetManager._BetNo = 4;
			ChkChangeBetTypeBtnActivation();

			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		else if(item.name == "5Mode")
		{
			// The old multiplier is kept so it can be restored if the balance cannot cover the
			// stake at the new multiplier.
			int pValue = DataHandler.instance._BoxMultipler;

			if(DataHandler.instance._BoxMultipler == 6 ||
			   DataHandler.instance._BoxMultipler == 24 || DataHandler.instance._BoxMultipler == 1)
			{
				// A multiplier left from another box type, or the plain value 1, is replaced with
				// this type's value of 2 before the affordability check.
				DataHandler.instance._BoxMultipler = 2;
			}


			// bank balance should be greater
			if(DataHandler.instance._OnlineBankBalance < DataHandler.instance.GetSpentValue() * DataHandler.instance._BoxMultipler && DataHandler._tick)
			{
				GameHandler.instance._SubScreen.LoadScreen("NoMoreCoins");
				GameHandler.instance._MainScreenManager.DisableInput();
				// With box mode ticked, a refusal happens when balance < spent × multiplier. For
				// example, a balance of 15 with a spent value of 10 gives 10 × 2 = 20 > 15, so
				// NoMoreCoins opens, input is disabled, the multiplier is restored and the bet
				// type stays the same.
				DataHandler.instance._BoxMultipler = pValue;
			}
			else
			{
				_TickBoxes.SetActive(true);

				BetManager._BetNo = 5;
				ChkChangeBetTypeBtnActivation();

				HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
				DataHandler.instance.CalculatePossibleWin();
				AssignTextValue();
				BoxUnBoxData();
			}
		}
		else if(item.name == "6Mode")
		{
			// Same flow as 5Mode, but the box multiplier is 6. With a spent value of 10 and a
			// balance of 50, ticked box mode is refused because 60 > 50.
			int pValue = DataHandler.instance._BoxMultipler;
		
			if(DataHandler.instance._BoxMultipler == 2 || 
			   DataHandler.instance._BoxMultipler == 24 || DataHandler.instance._BoxMultipler == 1)
			{
				DataHandler.instance._BoxMultipler = 6;
			}

		
			// bank balance should be greater
			if(DataHandler.instance._OnlineBankBalance < DataHandler.instance.GetSpentValue() * DataHandler.instance._BoxMultipler && DataHandler._tick)
			{
				GameHandler.instance._SubScreen.LoadScreen("NoMoreCoins");
				GameHandler.instance._MainScreenManager.DisableInput();
				DataHandler.instance._BoxMultipler = pValue;
			}
			else
			{
				_TickBoxes.SetActive(true);
				BetManager._BetNo = 6;
				ChkChangeBetTypeBtnActivation();
		
				HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
				DataHandler.instance.CalculatePossibleWin();
				AssignTextValue();
				BoxUnBoxData();
			}
		}
		else if(item.name == "7Mode")
		{
			// Same flow as 5Mode, but the box multiplier is 24, the largest. A spent value of 5
			// already needs a balance of at least 120 when box mode is ticked.
			int pValue = DataHandler.instance._BoxMultipler;		
			if(DataHandler.instance._BoxMultipler == 2 ||
			   DataHandler.instance._BoxMultipler == 6 || DataHandler.instance._BoxMultipler == 1)
			{
				DataHandler.instance._BoxMultipler = 24;
			}

			// bank balance should be greater
			if(DataHandler.instance._OnlineBankBalance < DataHandler.instance.GetSpentValue() * DataHandler.instance._BoxMultipler && DataHandler._tick)
			{
				GameHandler.instance._SubScreen.LoadScreen("NoMoreCoins");
				GameHandler.instance._MainScreenManager.DisableInput();
				DataHandler.instance._BoxMultipler = pValue;
			}
			else
			{
				_TickBoxes.SetActive(true);


				BetManager._BetNo = 7;
				ChkChangeBetTypeBtnActivation();
		
				HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
				DataHandler.instance.CalculatePossibleWin();
				AssignTextValue();
				BoxUnBoxData();
			}
		}
		else if(item.name == "NextBetBtn")
		{
			// Moves one bet type up, bounded by the number of entries in _TotalBetsType.
			if(BetManager._BetNo < BetManager.instance._TotalBetsType.Count)
				BetManager._BetNo++;
			// Runs before the balance check so _BoxMultipler already matches the new bet type and
			// tick state. Moving from 5 to 6 with tick on therefore tests spent × 6.
			BoxUnBoxData();
			// bank balance should be greater
			if(DataHandler.instance._OnlineBankBalance < DataHandler.instance.GetSpentValue() * DataHandler.instance._BoxMultipler && DataHandler._tick)
			{
				GameHandler.instance._SubScreen.LoadScreen("NoMoreCoins");
				GameHandler.instance._MainScreenManager.DisableInput();
				// Steps back to the previous bet type when the new one's boxed stake cannot be
				// covered.
				BetManager._BetNo--;
			}
			ChkChangeBetTypeBtnActivation();

			HorseManager.instance.AssignSelectedHorseForBet(BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse);
			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			_TickBoxes.SetActive(BetManager._BetNo >= 5);
			BoxUnBoxData();
		}
		#endregion

		#region Adding Price 
		// Each price button adds the cost at its index (0 to 5) to the current stake, then the
		// win, texts and box suffix are refreshed.
		if(item.name == "Price1Bg")
		{
			DataHandler.instance.AddToSpent(0);

			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		else if(item.name == "Price2Bg")
		{
			DataHandler.instance.AddToSpent(1);

			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		else if(item.name == "Price3Bg")
		{
			DataHandler.instance.AddToSpent(2);

			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		else if(item.name == "Price4Bg")
		{
			DataHandler.instance.AddToSpent(3);

			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		else if(item.name == "Price5Bg")
		{
			BoxUnBoxData();
			
			DataHandler.instance.AddToSpent(4);

			DataHandler.instance.CalculatePossibleWin();
			AssignTextValue();
			BoxUnBoxData();
		}
		else if(item.name == "Price6Bg")
		{
			// Only runs when the saved "BankBalance" pref is non-zero.
			if(PlayerPrefs.GetInt("BankBalance") != 0)
			{
				BoxUnBoxData();
				// The last cost slot becomes the whole online balance, so this button stakes
				// everything the player has.
				DataHandler.instance._BettingCost[5] = DataHandler.instance._OnlineBankBalance;
				
				DataHandler.instance.AddToSpent(5);
				
				DataHandler.instance.CalculatePossibleWin();
				AssignTextValue();
				BoxUnBoxData();
			}
		}
		#endregion

		#region BETTING
		// Placing a bet starts the delay that Update uses to pause the game.
		if(item.name == "BetBtn")
		{
			// Start 
			mBet = true;
			mfTime = Time.time;

			// Placed bet
			DataHandler.instance.miTotalSpentValue += DataHandler.instance._TotalBetMoneyForOneBet * DataHandler.instance._BoxMultipler;

			// bank balance update
			DataHandler.instance._OnlineBankBalance -=	DataHandler.instance._TotalBetMoneyForOneBet * DataHandler.instance._BoxMultipler;
			// The per-bet stake is cleared here, after the spent total and the balance have both
			// been reduced by stake × multiplier. For example, a stake of 10 at multiplier 6
			// removes 60.
			DataHandler.instance._TotalBetMoneyForOneBet = 0;

			DataHandler.instance.UpdateBankBalance( DataHandler.instance._TotalBetMoneyForOneBet * DataHandler.instance._BoxMultipler);
			BoxUnBoxData();

			// Records the placed bet: spent value, bet type name, whether box mode was on, the
			// multiplier, and one horse number for each horse in the bet.
			PlayerBet player = new PlayerBet();
			player._BetAmount = DataHandler.instance.GetSpentValue();
			player._BetType = BetManager.instance._TotalBetsType[BetManager._BetNo-1]._BetName;
			player._BoxEnable = DataHandler._tick;
			player._BoxMultipler = DataHandler.instance._BoxMultipler;
			for(int i = 0 ; i < HorseManager.instance._BetHorse.Count ; i++)
			{
				player._HorseNo.Add(HorseManager.instance._HorseNo[i]);
			}
		
			// After the bet is stored, the Bet button is swapped for its disabled image until a
			// new stake makes the spent value positive again in AssignTextValue.
			BetManager.instance.AddBets(player);
			DataHandler.instance.AssignSpentValue();
			_BetBtn.gameObject.SetActive(false);
			_BetDisable.gameObject.SetActive(true);

			AssignTextValue();
			ContinueButton();
			BoxUnBoxData();

			for(int i = 0 ; i < player._HorseNo.Count ; i++)
				_HorseNoCount[i] = player._HorseNo[i];

			for(int i = 0 ; i < player._HorseNo.Count ; i++)
				_HorseNoCount[i] = 0;

			int pMax = BetManager.instance._PlayerBets.Count - 1;
			print(pMax);
			switch(BetManager.instance._PlayerBets[pMax]._HorseNo.Count)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
			}


			// After a bet, the player is always sent to the track screen.
			_screenManager.LoadScreen("TrackData");
		}
		#endregion

		#region Clear Btn
		if(item.name == "ClearBtn")
		{
			// Removes every placed bet and clears the betting data, then forces the Bet button off
			// and resets the per-bet stake.
			BetManager.instance.DeleteAll();
			DataHandler.instance.Clear();
			AssignTextValue();
			_BetBtn.gameObject.SetActive(false);
			_BetDisable.gameObject.SetActive(true);
			ContinueButton();
			DataHandler.instance._TotalBetMoneyForOneBet = 0;
			BoxUnBoxData();
		}
		#endregion
		
		#region Horse Details + RaceForm
		if(item.name == "Details1Btn")
		{
			// Like the Change buttons, but opens the details screen for the horse in that slot,
			// using its 1-based position in the selected list.
			HorseManager.instance._HorseCount = ChangeHorseSelected(0);
			_screenManager.LoadScreen("HorseDetails");
			_screenManager.userdata = "BetScreen";
		}
		else if(item.name == "Details2Btn")
		{
			HorseManager.instance._HorseCount = ChangeHorseSelected(1);
			_screenManager.LoadScreen("HorseDetails");
			_screenManager.userdata = "BetScreen";
		}
		else if(item.name == "Details3Btn")
		{
			HorseManager.instance._HorseCount = ChangeHorseSelected(2);
			_screenManager.LoadScreen("HorseDetails");
			_screenManager.userdata = "BetScreen";
		}
		else if(item.name == "Details4Btn")
		{
			HorseManager.instance._HorseCount = ChangeHorseSelected(3);
			_screenManager.LoadScreen("HorseDetails");
			_screenManager.userdata = "BetScreen";
		}

		// Common Race Form
		if(item.name == "RaceFormBtm")
		{
			// The common race form opens with slot 0 marked as the horse to change.
			_screenManager.LoadScreen("DailyRaceForm");
			_screenManager.userdata = "BetScreen";
			DataHandler._HorseToBeChanged = 0;
		}
		#endregion

		#region Keycoin Tick
		if(item.name == "TickBg")
		{
			// A click toggles box mode only if the balance allows it; see CheckTick.
			CheckTick(true);
		}
		#endregion

		#region Continue Button
		if(item.name == "ContinueButton")
		{
			// Continue leads to the track screen no matter what state the bet is in.
			_screenManager.LoadScreen("TrackData");
		}
		#endregion
	}

	#region User Defined Functions
	/// <summary> 
	/// Chks the change bet type button activation.
	/// </summary>
	public void ChkChangeBetTypeBtnActivation()
	{
		if(BetManager._BetNo == 1)
		{
		}
		else if(BetManager._BetNo == BetManager.instance._TotalBetsType.Count)
		{
		}

		// Change BetType Text Value
		_BetType.text = BetManager.instance._TotalBetsType[BetManager._BetNo-1]._BetName;

		// If total horse to be bet are less than chang horse btn hide accordingly
		for(int i = 0 ; i < _ChangeBtn.Length ; i++)
		{
			// Number of horse slots the current bet type uses. For example, a type with 2 horses
			// shows slots 0 and 1 and hides slots 2 and 3.
			int pHorseValue = BetManager.instance._TotalBetsType[BetManager._BetNo-1]._NoOfHorse;
			// Marks the current bet type's button as disabled and all others as enabled. The
			// result is the same on each pass of the loop.
			AccordingToBetEnableDisableGUI(BetManager._BetNo);
			// The slot arrays (_ChangeBtn, _HorseDetails, _HorseDetailsButton,
			// _HorseDetailsButtonText) are indexed together, so they need at least as many entries
			// as _ChangeBtn.
			if( i <= pHorseValue-1)
			{
				_ChangeBtn[i].gameObject.SetActive(true);
				_HorseDetails[i].gameObject.SetActive(true);
				
				_HorseDetailsButton[i].gameObject.SetActive(true);
				_HorseDetailsButtonText[i].gameObject.SetActive(true);
			}
			else
			{
				_ChangeBtn[i].gameObject.SetActive(false);
				_HorseDetails[i].gameObject.SetActive(false);
				
				_HorseDetailsButton[i].gameObject.SetActive(false);
				_HorseDetailsButtonText[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Assigns the text value.
	/// </summary>
	public void AssignTextValue()
	{
		// The last price label is skipped, so the slot that Price6Bg fills with the whole balance
		// keeps its own label.
		for(int i = 0 ; i < _PriceValueText.Length-1 ; i++)
		{
			_PriceValueText[i].text = DataHandler.instance._CointText + DataHandler.instance._BettingCost[i];
		}
		// Bank Balance
		_BankBalanceValueText.text = DataHandler.instance._CointText + DataHandler.instance._OnlineBankBalance;
		// Spent Value
		_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
		// Possible Win
		_PossibleWinText.text = DataHandler.instance._CointText + DataHandler.instance.GetPossiblewinValue();



		// One detail line per bet horse, showing its number, name and odds, separated by spaces.
		for(int i = 0 ; i < HorseManager.instance._BetHorse.Count ; i++)
		{
			_HorseDetails[i].text = HorseManager.instance._HorseNo[i] + "     " + HorseManager.instance._BetHorse[i]._Name + 
				"        ODD-" + HorseManager.instance._BetHorse[i]._Odds;
		}

		// The Bet button is active only when the spent value is above zero; otherwise its disabled
		// image is shown.
		if(DataHandler.instance.GetSpentValue() > 0)
		{
			_BetBtn.gameObject.SetActive(true);
			_BetDisable.gameObject.SetActive(false);
		}
		else
		{
			_BetBtn.gameObject.SetActive(false);
			_BetDisable.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Enables all bet type buttons and disables the one of the given bet type.
	/// </summary>
	/// <param name="pGameModeValue">Bet type number, starting at 1.</param>
	public void AccordingToBetEnableDisableGUI(int pGameModeValue)
	{
		// _EnableButton and _DisableButton are paired by index and must have at least as many
		// entries as there are bet types, since _BetNo - 1 indexes them.
		for(int i = 0 ; i < _EnableButton.Length ; i++)
		{
			_EnableButton[i].gameObject.SetActive(true);
			_DisableButton[i].gameObject.SetActive(false);
		}
		_EnableButton[pGameModeValue-1].gameObject.SetActive(false);
		_DisableButton[pGameModeValue-1].gameObject.SetActive(true);
	}
	#endregion

	/// <summary>
	/// Checks the tick.
	/// </summary>
	/// <param name="pButtonClick">If set to <c>true</c> p button click.</param>
	private void  CheckTick(bool pButtonClick)
	{
		// While box mode is off, box bet types first get their multiplier (2, 6 or 24) so the
		// check below tests what ticking would cost.
		if(DataHandler._tick == false)
		{
			if(BetManager._BetNo == 5)
				DataHandler.instance._BoxMultipler = 2;
			else if(BetManager._BetNo == 6)
				DataHandler.instance._BoxMultipler = 6;
			else if(BetManager._BetNo == 7)
				DataHandler.instance._BoxMultipler = 24;
		}
		else if(DataHandler._tick)
		{

		}

		// For example, with bet type 7, a stake of 5 and a balance of 100, ticking would cost 5 ×
		// 24 = 120, so NoMoreCoins opens and box mode stays off.
		if(DataHandler.instance._OnlineBankBalance < DataHandler.instance._TotalBetMoneyForOneBet * DataHandler.instance._BoxMultipler && DataHandler._tick == false)
		{
			GameHandler.instance._SubScreen.LoadScreen("NoMoreCoins");
			GameHandler.instance._MainScreenManager.DisableInput();
		}
		else
		{
			if(pButtonClick == false)
			{

			}
			else if(pButtonClick)
			{
				// Only a real click toggles the tick. Turning it off also resets the multiplier to
				// 1.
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
			// Derives the multiplier again from the bet type and the tick state, and appends it to
			// the spent text when box mode is on.
			BoxUnBoxData();
			
			// The tick image follows DataHandler._tick, including the Start call that toggles
			// nothing.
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

	/// <summary>
	/// Continues the button.
	/// </summary>
	private void ContinueButton()
	{
	}

	/// <summary>
	/// Boxs the un box data.
	/// </summary>
	private void BoxUnBoxData()
	{
		// Sets _BoxMultipler from the bet type and tick state: 1 for types 1 to 4, and for 5 to 7
		// either 1 when unticked or 2, 6 or 24 when ticked. Any other bet number leaves everything
		// unchanged.
		switch(BetManager._BetNo)
		{
			case 1:
				{
					DataHandler.instance._BoxMultipler = 1;
					
					_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
				}
				break;
			case 2:
				{
					DataHandler.instance._BoxMultipler = 1;
					
					_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
				}
				break;
			case 3:
				{
					DataHandler.instance._BoxMultipler = 1;
					
					_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
				}
				break;
			case 4:
				{
					DataHandler.instance._BoxMultipler = 1;
					
					_SpentValueText.text = DataHandler.instance._CointText + DataHandler.instance.GetSpentValue();
				}
				break;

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
						
						// The suffix is added to whatever text is already there. A spent label
						// showing 10 for type 5 becomes "10 * 2" after the coin prefix, so
						// AssignTextValue has to rewrite the text before each call or the suffix
						// repeats.
						_SpentValueText.text = _SpentValueText.text + " * " + DataHandler.instance._BoxMultipler;
					}
				}
				break;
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
						
						_SpentValueText.text = _SpentValueText.text + " * " + DataHandler.instance._BoxMultipler;
					}
				}
				break;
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
						
						_SpentValueText.text = _SpentValueText.text + " * " + DataHandler.instance._BoxMultipler;
					}
				}
				break;
		}
	}

	/// <summary>
	/// Changes the horse selected.
	/// </summary>
	/// <returns>The horse selected.</returns>
	/// <param name="pChangeValue">P change value.</param>
	int ChangeHorseSelected(int pChangeValue)
	{
		// Compares names against the first 8 entries of _SelectedHorse, so that list must have at
		// least 8 entries. When names repeat, the last match wins.
		for(int i = 0 ; i < 8 ; i++)
		{
			if(HorseManager.instance._BetHorse[pChangeValue]._Name == HorseManager.instance._SelectedHorse[i]._Name)
			{
				// The position is 1-based: a match at index 2 returns 3.
				horseValue = i+1;
			}	
		}
		print(horseValue);
		return horseValue;
	}

	void ShowTime(int pValue)
	{
		// Minutes and seconds are padded to two digits, so 5 minutes 7 seconds shows as "RACE
		// START TIME :05:07".
		if(HorseDataOnlineManager.instance._TimeMin[pValue-1] >= 10)
		{
			mTime = "RACE START TIME :" + HorseDataOnlineManager.instance._TimeMin[pValue-1] + ":" ;
		}
		else
		{
			mTime = "RACE START TIME :0" + HorseDataOnlineManager.instance._TimeMin[pValue-1] + ":" ;
		}

		if(HorseDataOnlineManager.instance._TimeSec[pValue-1] >= 10)
		{
			mTime =  mTime + HorseDataOnlineManager.instance._TimeSec[pValue-1];
		}
		else
		{
			mTime =  mTime + "0" + HorseDataOnlineManager.instance._TimeSec[pValue-1];
		}
		// Written every frame, so changes in the online time arrays show up at once.
		_TimeToStartGame.text = mTime;
	}


	void StopTime()
	{
		print(Time.time);
		// A time scale of 0 stops Time.time from advancing and pauses all time-scaled updates
		// until something sets the scale back.
		Time.timeScale = 0;
		print(Time.time);
	}
}
