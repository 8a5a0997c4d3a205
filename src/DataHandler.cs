/*
 * Holds the player's coin balance and the stake of the current bet. The balance is saved in
 * PlayerPrefs as "BankBalance". Awake grants 1000 coins once, and Start then reloads the saved
 * balance on later runs. Start also sets the last betting option to the whole balance and picks
 * the offline or online balance from "Mode". AddToSpent adds a betting cost to the stake only when
 * the balance covers it, and otherwise opens a warning screen. CalculatePossibleWin turns the
 * stake into a possible payout. Clear and ResetAllData move miTotalSpentValue back into the
 * balance.
 */
using UnityEngine;

public class DataHandler : MonoBehaviour {

	public static DataHandler instance;
 
	public int[] _BettingCost;

	public int _BankBalance;

	public int _OnlineBankBalance;

	[SerializeField] public static bool _tick = true;

	public int _OfflineBankBalance = 1000;

	private int miSpentValue;

	private int miPossibleWinValue;

	public int miTotalSpentValue;

	public static int _HorseToBeChanged;

	public static int _WinValue;

	public int _BoxMultipler = 1;

	public int _TotalBetMoneyForOneBet;

	public string _CointText;

	void Awake()
	{ 
		instance = this;

		if(PlayerPrefs.GetInt("FirstTimeBonus") == 0)
		{
			PlayerPrefs.SetInt("FirstTimeBonus",1);

			// The balance is saved right away. Start's InitiaLiseValue does not reload it on the
			// first run, so the bonus stays in memory.
			UpdateBankBalance(1000);
		}
	} 

	void Start()
	{
		InitiaLiseValue();

		// _BettingCost needs at least six entries. Index 5 follows the current balance.
		_BettingCost[5] = _BankBalance;

		ChangeMode();
	}

	public void ResetAllData()
	{
		BetManager.instance.ResetAllBets();
		
		miSpentValue = 0;
		miPossibleWinValue = 0;

		HorseManager.instance._HorseCount	= 0;

		// This adds miTotalSpentValue as it is. UpdateTotalSpendMoney subtracts its argument, so
		// positive amounts passed there make this value negative and the call lowers the balance.
		UpdateBankBalance(miTotalSpentValue);

		miSpentValue = 0;
		miPossibleWinValue = 0;
		miTotalSpentValue = 0;

		_BoxMultipler = 1;

		GameHandler.instance._MainScreenManager.userdata = string.Empty;

		_TotalBetMoneyForOneBet = 0;

		_HorseToBeChanged = 0;
	}

	public int GetSpentValue()
	{
		return miSpentValue;
	}

	public int GetPossiblewinValue()
	{
		return miPossibleWinValue;
	}
	
	public void AddToSpent(int pIndex)
	{	
		// Once _MaxBetPlace bets exist, the NoMoreBets screen opens instead.
		if(BetManager.instance._PlayerBets.Count < BetManager.instance._MaxBetPlace)
		{
			switch(OnlineGameHandler._eGameStateMode)
			{
			case OnlineGameHandler.GameStateMode.Offline :
			
				// The new cost plus the stake already placed, both times _BoxMultipler, must fit
				// within the balance. Example: balance 500, cost 100, stake 300 and multiplier 2
				// need 800, so the bet is refused.
				if(_BankBalance >= _BettingCost[pIndex] * _BoxMultipler + miSpentValue * instance._BoxMultipler)
				{
					miSpentValue = miSpentValue + _BettingCost[pIndex];

					_TotalBetMoneyForOneBet = _TotalBetMoneyForOneBet + _BettingCost[pIndex];
				}
				else 
				{ 
					// The build type decides which no-coins screen opens.
					if((ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Free)|| (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Premium) || (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.FreeWithAlphonso))
					{
						GameHandler.instance._SubScreen.LoadScreen("NoMoreCoins");
					}
					else
					{
						GameHandler.instance._SubScreen.LoadScreen("NoMoreCoinsCustom");
					}

					GameHandler.instance._MainScreenManager.DisableInput();
				}
				break;
									
										
			case OnlineGameHandler.GameStateMode.Online:
				
				// Online mode applies the same check against _OnlineBankBalance.
				if(_OnlineBankBalance >= _BettingCost[pIndex] * _BoxMultipler + miSpentValue * instance._BoxMultipler)
				{
					miSpentValue = miSpentValue + _BettingCost[pIndex];
					_TotalBetMoneyForOneBet = _TotalBetMoneyForOneBet + _BettingCost[pIndex];
				}
				else 
				{
					GameHandler.instance._SubScreen.LoadScreen("NoMoreCoins");

					GameHandler.instance._MainScreenManager.DisableInput();
				}
				break;
			}
		}

		else
		{
			GameHandler.instance._SubScreen.LoadScreen("NoMoreBets");
			GameHandler.instance._MainScreenManager.DisableInput();
		}
	 }

	public void AssignSpentValue()
	{
		miSpentValue = 0; 
	}



	public void Clear()
	{
		UpdateBankBalance(miTotalSpentValue);
		miSpentValue = 0;
		miPossibleWinValue = 0;
		miTotalSpentValue = 0;
	}

	public void UpdateBankBalance(int pAmount)
	{ 
		// A negative pAmount deducts coins. The new total is saved at once.
		_BankBalance = _BankBalance + pAmount;

		PlayerPrefs.SetInt("BankBalance", _BankBalance);
	}

	public void UpdateTotalSpendMoney(int pAmount)
	{ 
		miTotalSpentValue = miTotalSpentValue - pAmount;
	}

	public void CalculatePossibleWin()
	{
		float odds = 1;
		
		// With an empty _BetHorse list the odds stay at 1.
		for (int i = 0; i < HorseManager.instance._BetHorse.Count; i++)
		{
			odds = odds * HorseManager.instance._BetHorse[i]._Odds;
		}

		// Example: odds 2 and 3 with bet number 3 give 6 / 3 = 2, so a stake of 50 gives 50 + 100
		// = 150.
		if(BetManager._BetNo == 3)
		{
			odds = odds / 3;
		}

		else if(BetManager._BetNo == 1 || BetManager._BetNo == 5)
		{
			odds = odds / 1;
		}

		else
		{
			odds = odds / 2;
		}
		
		// The cast to int drops any fractional part of the winnings.
		miPossibleWinValue = miSpentValue + (int)(miSpentValue * odds);
	}
	
	public void InitiaLiseValue()
	{
		if (PlayerPrefs.GetString("FirstTime") != "Done") 
		{
			PlayerPrefs.SetString("FirstTime","Done");
		}

		else
		{
			_BankBalance = PlayerPrefs.GetInt("BankBalance"); 
			_OfflineBankBalance = _BankBalance;
		}
	}

	public void ChangeMode()
	{ 
		// Mode 0 selects the offline balance and 1 selects the online balance. Any other value
		// leaves the balance unchanged.
		switch(PlayerPrefs.GetInt("Mode"))
		{
		case 0 :
			_BankBalance =  _OfflineBankBalance;
			break;
			
		case 1 :
			// The current balance is kept as the offline balance before the online balance
			// replaces it.
			_OfflineBankBalance = _BankBalance;
			_BankBalance = _OnlineBankBalance;
			break;
		}
	}
}
