/*
 * Settles every player bet once the race results are in, then fills the result pop-up, updates the
 * bank balance and player statistics, and records the race in the history list. When the entry
 * animation finishes, four steps run in a fixed order. GameOverResult writes each bet's _Won,
 * _Loss and _TotalInvest and adds winnings to _TotalWon. GameResultInit sums the stakes into
 * _TotalInvest and builds the text rows. UpdateText compares _TotalWon with _TotalInvest to pick
 * win or loss. UpdateHistoryAccordingToResult reads the same totals and the saved balance. All of
 * them share state through the HorsePositionManager and PlayerHistoryManager singletons.
 */
using UnityEngine;

public class GameResultAtTimeOverManager : GUIItemsManager {

	#region Private Variables
	/// <summary>
	/// Parallel to mg_DisableButton: entry k of each array is the pair of objects for result tab
	/// k+1, and exactly one of the two is active at a time.
	/// </summary>
	[SerializeField]
	private GameObject[] mg_EnableButton;
	[SerializeField]
	private GameObject[] mg_DisableButton;
	[SerializeField]
	private GameObject mg_Win;
	[SerializeField]
	private GameObject mg_Loss;

	/// <summary>
	/// Three row groups: index 0 holds one finishing-position label per horse, index 1 one bet
	/// description per bet, and index 2 one won/lost line per bet.
	/// </summary>
	[SerializeField]
	private GUITextValue[] m_HorseText;

	[SerializeField]
	private GUIText m_TotalBetsText;

	[SerializeField]
	private GUIText _TotalCoins;
	private int mTotalCoins;

	/// <summary>
	/// Scratch string used to join one bet's horse numbers; it is reset to null after each bet so
	/// numbers do not carry over to the next row.
	/// </summary>
	private string ms_HorseCount = null;

	/// <summary>
	/// Shows the total amount staked across all bets (_TotalInvest), not the net loss.
	/// </summary>
	public GUIText _LossMoney;
	public GUIText _WonTotalMoney;

	private int mi_LossMoney = 0;

	/// <summary>
	/// Only one of the two images stays visible; UpdateText hides the other one according to
	/// whether the round was profitable.
	/// </summary>
	public GUITexture _WonImage, _LossImage;

	#endregion

	// Use this for initialization
	void Start () 
	{
		Init ();
		Debug.Log ("1");
	}

	public override void OnEntryAnimationCompleted()
	{
		// Order matters: GameOverResult must fill per-bet results and _TotalWon before
		// GameResultInit sums _TotalInvest, and both totals must be final before UpdateText and
		// UpdateHistoryAccordingToResult compare them.
		GameOverResult ();
		Debug.Log ("2");
		GameResultInit ();
		UpdateText ();
		Debug.Log ("3");
		Debug.Log ("HorsePositionManager.instance._PlayerBet.Count " + HorsePositionManager.instance._PlayerBet.Count);

		UpdateHistoryAccordingToResult ();
		// While this pop-up is open, input to the main and sub screens is blocked; the "No" button
		// turns it back on.
		GameHandler.instance._MainScreenManager.DisableInput ();
		GameHandler.instance._SubScreen.DisableInput ();
	}

	public override void OnExitAnimationCompleted()
	{

	}

	public override void OnSelectedEvent(GUIItem item)
	{
		SoundHandler.instance.ButtonClick ();  
		// The checks are separate ifs, so after "No" schedules destruction the remaining name
		// comparisons still run, but none of them match "No".
		if(item.name == "No")
		{
			GameHandler.instance._MainScreenManager.EnableInput ();
			GameHandler.instance._SubScreen.EnableInput ();
			Destroy(this.gameObject);
		}

		if(item.name == "Result1")
		{
			EnableDisableButton(1);
		}
		else if (item.name == "Result2")
		{
			EnableDisableButton(2);
		}
		else if (item.name == "Result3")
		{
			EnableDisableButton(3);
		}



	}

	/// <summary>
	/// This script is used to enable and disable buttons in GameResult
	/// </summary>
	/// <param name="pValue">P value.</param>
	private void EnableDisableButton(int pValue)
	{
		// pValue is 1-based. For example, pValue 2 with three tabs: index 1 hides its enable
		// object and shows its disable object, while indices 0 and 2 do the reverse.
		// mg_DisableButton must be at least as long as mg_EnableButton.
		for(int i = 0; i< mg_EnableButton.Length;i++)
		{
			if(i == pValue - 1)
			{
				mg_EnableButton[pValue-1].SetActive(false);
				mg_DisableButton[pValue-1].SetActive(true);
			}
			else
			{
				mg_EnableButton[i].SetActive(true);
				mg_DisableButton[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// This script is used to check Win Or Loss State
	/// </summary>
	/// <param name="pValue"></param>
	private void WinOrLossStates(bool pValue)
	{
		// Only ever activates one object; it never deactivates the other, so both rely on starting
		// inactive in the scene.
		if (pValue == false)
		{
			mg_Loss.SetActive (true);
		} 
		else if (pValue)
		{
			mg_Win.SetActive (true);
		}
	}

	/// <summary>
	/// This script is used to get game play result
	/// </summary>
	private void GameResultInit()
	{

		// The total-bets label shows the number of bets placed, prefixed by the coin text, not the
		// amount staked.
		m_TotalBetsText.text = DataHandler.instance._CointText+ HorsePositionManager.instance._PlayerBet.Count.ToString();

		// Fixed count of eight horses: both _HorseData and m_HorseText[0] must hold at least eight
		// entries.
		for (int i = 0; i < 8; i++) 
		{
			m_HorseText [0]._HorseTextData [i].text = HorsePositionManager.instance._HorseData [i]._HorsePosition.ToString ();
		}

		for (int i = 0; i < HorsePositionManager.instance._PlayerBet.Count; i++) 
		{
			// Joins the bet's horse numbers with commas. The first number is appended to a null
			// string, which C# treats as empty, so horses 3 and 5 give "3,5".
			for (int j = 0; j < HorsePositionManager.instance._PlayerBet [i]._HorseNo.Count; j++) 
			{
				if(j == 0)
				{
					ms_HorseCount +=  HorsePositionManager.instance._PlayerBet [i]._HorseNo [j];
				}
				else
				{
					ms_HorseCount +=  ","+HorsePositionManager.instance._PlayerBet [i]._HorseNo [j];
				}
			}
			m_HorseText [1]._HorseTextData [i].text = HorsePositionManager.instance._PlayerBet [i]._BetAmount + string.Empty + DataHandler.instance._CointText + " to " + HorsePositionManager.instance._PlayerBet [i]._BetType + " On Horse " + ms_HorseCount;
			// A bet with _Loss of zero is treated as a winner. Winning rows are coloured red and
			// losing rows black.
			if(HorsePositionManager.instance._PlayerBet [i]._Loss != 0)
			{
				// += appends to whatever text the label already holds instead of replacing it.
				m_HorseText [2]._HorseTextData [i].text +=  "Loss " + DataHandler.instance._CointText +HorsePositionManager.instance._PlayerBet [i]._Loss;
				m_HorseText [1]._HorseTextData [i].color = Color.black;
				m_HorseText [2]._HorseTextData [i].color = Color.black;
			}
			else
			{
				m_HorseText [2]._HorseTextData [i].text +=  "Won " + DataHandler.instance._CointText+ HorsePositionManager.instance._PlayerBet [i]._Won;
				m_HorseText [1]._HorseTextData [i].color = Color.red;
				m_HorseText [2]._HorseTextData [i].color = Color.red;
			}
			ms_HorseCount = null;
			// _TotalInvest is built here by adding up each bet's stake, so it is only correct
			// after GameOverResult has set the per-bet _TotalInvest values.
			HorsePositionManager.instance._TotalInvest +=  HorsePositionManager.instance._PlayerBet [i]._TotalInvest;
		}
		_WonTotalMoney.text = DataHandler.instance._CointText+ HorsePositionManager.instance._TotalWon.ToString();
		_LossMoney.text = DataHandler.instance._CointText+ HorsePositionManager.instance._TotalInvest.ToString();
	}

	/// <summary>
	/// This script is used to update number of coins
	/// </summary>
	private void UpdateText()
	{
		// The balance is credited with the gross winnings, stakes included. The displayed total is
		// then read back from the "BankBalance" PlayerPrefs key.
		DataHandler.instance.UpdateBankBalance (HorsePositionManager.instance._TotalWon);
		mTotalCoins = PlayerPrefs.GetInt ("BankBalance");
		_TotalCoins.text =  DataHandler.instance._CointText+ mTotalCoins.ToString ();
		WinOrLossStates (HorsePositionManager.instance._TotalWon > HorsePositionManager.instance._TotalInvest);

		// Strictly greater means a tie counts as a loss. For example, 20 invested and 20 won takes
		// the else branch and records a loss of 20.
		if(HorsePositionManager.instance._TotalWon > HorsePositionManager.instance._TotalInvest)
		{
			_LossImage.gameObject.SetActive(false);
			PlayerDetailsManager.instance.BestStreak (true);
			// Records the net profit, for example 50 won against 30 invested gives 20.
			PlayerDetailsManager.instance.MaximumBetsWon (HorsePositionManager.instance._TotalWon - HorsePositionManager.instance._TotalInvest);
		}
		else
		{
			_WonImage.gameObject.SetActive(false);
			PlayerDetailsManager.instance.BestStreak (false);
			// On a loss, the amount recorded is the whole stake, not the stake minus winnings.
			PlayerDetailsManager.instance.MaximumBetsLoss (HorsePositionManager.instance._TotalInvest);
		}
	}

	/// <summary>
	/// This script is used to calculate the game result asccording to player bet and horse position
	/// Calculate total number of invest game
	/// Calculate number of coins
	/// </summary>
	public void GameOverResult()
	{
		bool boxed;

		Debug.Log("GameoverCall");
		// For each bet, horse numbers are 1-based (number n reads _HorseData[n-1]), and position 1
		// means first place. Winning sets _Won and clears _Loss, while losing sets _Won to 0 and
		// _Loss to the stake. A bet type not matched by any case keeps its previous _Won and
		// _Loss, but its _TotalInvest is still set.
		for (int i = 0; i < HorsePositionManager.instance._PlayerBet.Count; i++)
		{
			HorsePositionManager.instance._PlayerBet[i]._TotalInvest = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
			switch(HorsePositionManager.instance._PlayerBet[i]._BetType)
			{
			case "WIN":
				if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 1)
				{
					// The stake is returned plus odds times stake. Example: odds 3, stake 10 gives
					// 3*10+10 = 40. The (int) cast drops any fraction before adding to _TotalWon.
					float hWinningMoney = (HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds *  HorsePositionManager.instance._PlayerBet[i]._BetAmount) + HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					HorsePositionManager.instance._PlayerBet[i]._Won = (int)hWinningMoney;
					HorsePositionManager.instance._TotalWon += ((int)(hWinningMoney));
					HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
				}
				else
				{
					HorsePositionManager.instance._PlayerBet[i]._Won = 0;
					HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
				}
				break;

			case "PLACE":
				// PLACE pays if the horse finishes first or second, with half the odds payout plus
				// the stake. Example: odds 4, stake 10 gives 40/2+10 = 30.
				if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 1)
				{
					float hPlaceMoney = ((HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds * HorsePositionManager.instance._PlayerBet[i]._BetAmount)/2) + HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					HorsePositionManager.instance._PlayerBet[i]._Won = (int)hPlaceMoney;
					HorsePositionManager.instance._TotalWon += ((int)(hPlaceMoney));
					HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
				}

				else if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 2)
				{
					float hPlaceMoney = ((HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds * HorsePositionManager.instance._PlayerBet[i]._BetAmount)/2) + HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					HorsePositionManager.instance._PlayerBet[i]._Won = (int)hPlaceMoney;
					HorsePositionManager.instance._TotalWon += ((int)(hPlaceMoney));
					HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
				}
				else
				{
					HorsePositionManager.instance._PlayerBet[i]._Won = 0;
					HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
				}

				break;

			case "SHOW":
				// SHOW pays for any of the top three places, with a third of the odds payout plus
				// the stake. Example: odds 3, stake 10 gives 30/3+10 = 20.
				if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 1)
				{
					float hShowMoney = ((HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds * HorsePositionManager.instance._PlayerBet[i]._BetAmount)/3) + HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					HorsePositionManager.instance._PlayerBet[i]._Won = (int)hShowMoney;
					HorsePositionManager.instance._TotalWon += ((int)(hShowMoney));
					HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
				}

				else if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 2)
				{
					float hShowMoney = ((HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds * HorsePositionManager.instance._PlayerBet[i]._BetAmount)/3) + HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					HorsePositionManager.instance._PlayerBet[i]._Won = (int)hShowMoney;
					HorsePositionManager.instance._TotalWon += ((int)(hShowMoney));
					HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
				}

				else if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 3)
				{
					float hShowMoney = ((HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds * HorsePositionManager.instance._PlayerBet[i]._BetAmount)/3) + HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					HorsePositionManager.instance._PlayerBet[i]._Won = (int)hShowMoney;
					HorsePositionManager.instance._TotalWon += ((int)(hShowMoney));
					HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
				}
				else
				{
					HorsePositionManager.instance._PlayerBet[i]._Won = 0;
					HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
				}
				break;

			case "QUINELLA":
				// The two picked horses must take first and second, in either order.
				if((HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 1 && HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition  == 2)
				   ||(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition  == 1 && HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 2))
				{
					// Both horses' odds payouts are added together with the stake. Example: odds 2
					// and 3, stake 10 gives 20+30+10 = 60.
					float hQuinellaMoney = (HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds * HorsePositionManager.instance._PlayerBet[i]._BetAmount) + ((HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._Odds *HorsePositionManager.instance._PlayerBet[i]._BetAmount)+HorsePositionManager.instance._PlayerBet[i]._BetAmount);
					HorsePositionManager.instance._PlayerBet[i]._Won = (int)hQuinellaMoney;
					HorsePositionManager.instance._TotalWon += ((int)(hQuinellaMoney));
					HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
				}
				else
				{
					HorsePositionManager.instance._PlayerBet[i]._Won = 0;
					HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
				}
				break;

			case "EXACTA":
				// A boxed exacta accepts the two horses in either of the top two places, while a
				// straight one needs the first pick to win and the second to come second.
				boxed = HorsePositionManager.instance._PlayerBet[i]._BoxEnable;
				if(boxed == false)
				{
					if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 1 && HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition  == 2)
					{
						// Straight exacta pays half of the two odds payouts plus the stake.
						// Example: odds 2 and 3, stake 10 gives (20+30)/2+10 = 35.
						float hExactaMoney = (((HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds * HorsePositionManager.instance._PlayerBet[i]._BetAmount)+(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._Odds * HorsePositionManager.instance._PlayerBet[i]._BetAmount)) / 2)+HorsePositionManager.instance._PlayerBet[i]._BetAmount;
						HorsePositionManager.instance._PlayerBet[i]._Won = (int)hExactaMoney;
						HorsePositionManager.instance._TotalWon += ((int)(hExactaMoney));
						HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
					}
					else
					{
						HorsePositionManager.instance._PlayerBet[i]._Won = 0;
						HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					}
				}
				else if(boxed)
				{
					// Each horse is checked on its own to have finished first or second, and then
					// the full sum is paid. With the same example numbers this gives 20+30+10 =
					// 60.
					if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 1 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 2)
					{
						if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition == 1 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition == 2)
						{
							float hExactaMoney = (HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds * HorsePositionManager.instance._PlayerBet[i]._BetAmount)+(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._Odds * HorsePositionManager.instance._PlayerBet[i]._BetAmount)+HorsePositionManager.instance._PlayerBet[i]._BetAmount;
							HorsePositionManager.instance._PlayerBet[i]._Won = (int)hExactaMoney;
							HorsePositionManager.instance._TotalWon += ((int)(hExactaMoney));
							HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
						}
						else
						{
							HorsePositionManager.instance._PlayerBet[i]._Won = 0;
							HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
						}
					}
					else
					{
						HorsePositionManager.instance._PlayerBet[i]._Won = 0;
						HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					}
				}
				break;

			case "TRIFECTA":
				
				boxed = HorsePositionManager.instance._PlayerBet[i]._BoxEnable;
				if(boxed == false)
				{
					// Straight trifecta needs the three picks to finish exactly first, second and
					// third in that order.
					if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 1 && HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition  == 2 && HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._HorsePosition == 3)
					{
						// Multiplies the three odds and the stake, divides by 6 and adds the
						// stake. Example: odds 2, 3 and 4, stake 10 gives 240/6+10 = 50.
						float hTrifectaMoney = ((HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds
						                        *HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._Odds
						                        *HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._Odds
						                        *HorsePositionManager.instance._PlayerBet[i]._BetAmount)/6)+HorsePositionManager.instance._PlayerBet[i]._BetAmount;
						HorsePositionManager.instance._PlayerBet[i]._Won = (int)hTrifectaMoney;
						HorsePositionManager.instance._TotalWon += ((int)(hTrifectaMoney));
						HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
					}
					else
					{
						HorsePositionManager.instance._PlayerBet[i]._Won = 0;
						HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					}
				}
				else if(boxed)
				{
					// Boxed trifecta: each of the three horses must have finished in the top
					// three, each checked separately. The payout is the same product without the
					// division by 6, so the example above gives 240+10 = 250.
					if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 1 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 2 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition == 3)
					{
						if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition == 1 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition == 2 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition == 3)
						{
							if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._HorsePosition == 1 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._HorsePosition == 2 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._HorsePosition == 3)
							{
								float hTrifectaMoney = (HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds 
								                       *HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._Odds
								                       *HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._Odds
								                       *HorsePositionManager.instance._PlayerBet[i]._BetAmount)+HorsePositionManager.instance._PlayerBet[i]._BetAmount;
								HorsePositionManager.instance._PlayerBet[i]._Won = (int)hTrifectaMoney;
								HorsePositionManager.instance._TotalWon += ((int)(hTrifectaMoney));
								HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
							}
							else
							{
								HorsePositionManager.instance._PlayerBet[i]._Won = 0;
								HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
							}
						}
						else
						{
							HorsePositionManager.instance._PlayerBet[i]._Won = 0;
							HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
						}
					}
					else
					{
						HorsePositionManager.instance._PlayerBet[i]._Won = 0;
						HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					}
				}
				break;

			case "SUPERFECTA":
				boxed = HorsePositionManager.instance._PlayerBet[i]._BoxEnable;
				if(boxed == false)
				{
					// Straight superfecta needs the four picks to finish exactly first through
					// fourth in order. The payout is the product of the four odds and the stake,
					// divided by 24, plus the stake. Example: odds 2, 3, 4 and 5, stake 10 gives
					// 1200/24+10 = 60.
					if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 1 && HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition  == 2 && HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._HorsePosition == 3 && HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[3])-1]._HorsePosition == 4)
					{
						float hSuperfectaMoney = (HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds
						                         *HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._Odds
						                         *HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._Odds
						                         *HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[3])-1]._Odds
						                         *HorsePositionManager.instance._PlayerBet[i]._BetAmount)/24+HorsePositionManager.instance._PlayerBet[i]._BetAmount;
						HorsePositionManager.instance._PlayerBet[i]._Won = (int)hSuperfectaMoney;
						HorsePositionManager.instance._TotalWon += ((int)(hSuperfectaMoney));
						HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
					}
					else
					{
						HorsePositionManager.instance._PlayerBet[i]._Won = 0;
						HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					}
				}

				else if(boxed)
				{
					// Boxed superfecta: each of the four horses must have a position from 1 to 4,
					// checked one by one. The payout drops the division by 24, so the example
					// above gives 1200+10 = 1210.
					if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 1 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition  == 2 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition == 3 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._HorsePosition == 4)
					{
						if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition == 1 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition == 2 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition == 3 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._HorsePosition == 4)
						{
							if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._HorsePosition == 1 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._HorsePosition == 2 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._HorsePosition == 3 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._HorsePosition == 4)
							{
								if(HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[3])-1]._HorsePosition == 1 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[3])-1]._HorsePosition == 2 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[3])-1]._HorsePosition == 3 || HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[3])-1]._HorsePosition == 4)
								{
									float hSuperfectaMoney = (HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[0])-1]._Odds
									                         *HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[1])-1]._Odds
									                         *HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[2])-1]._Odds
									                         *HorsePositionManager.instance._HorseData[(HorsePositionManager.instance._PlayerBet[i]._HorseNo[3])-1]._Odds
									                         *HorsePositionManager.instance._PlayerBet[i]._BetAmount)+HorsePositionManager.instance._PlayerBet[i]._BetAmount;
									HorsePositionManager.instance._PlayerBet[i]._Won = (int)hSuperfectaMoney;
									HorsePositionManager.instance._TotalWon += ((int)(hSuperfectaMoney));
									HorsePositionManager.instance._PlayerBet[i]._Loss = 0;
								}
								else
								{
									HorsePositionManager.instance._PlayerBet[i]._Won = 0;
									HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
								}
							}
							else
							{
								HorsePositionManager.instance._PlayerBet[i]._Won = 0;
								HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
							}
						}
						else
						{
							HorsePositionManager.instance._PlayerBet[i]._Won = 0;
							HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
						}
					}
					else
					{
						HorsePositionManager.instance._PlayerBet[i]._Won = 0;
						HorsePositionManager.instance._PlayerBet[i]._Loss = HorsePositionManager.instance._PlayerBet[i]._BetAmount;
					}
				}
				break;
			}

		}

	}

	private void UpdateWonAndLossMoney()
	{
	}//UpdateWonAndLossMoney

	private void UpdateHistoryAccordingToResult()
	{
		// Moves every history entry down one slot, starting from the bottom so no entry is
		// overwritten before it is copied. The oldest entry in slot 9 is discarded and slot 0 is
		// left free for this race. The fixed indices 9-i and 8-i assume the list holds exactly ten
		// entries.
		for(int i = 0; i< PlayerHistoryManager.m_Instance._PlayerDetails.Count-1;i++)
		{
			PlayerHistoryManager.m_Instance._PlayerDetails[9-i]._TrackNumber =  PlayerHistoryManager.m_Instance._PlayerDetails[8-i]._TrackNumber;
			PlayerHistoryManager.m_Instance._PlayerDetails[9-i]._BetAmount =  PlayerHistoryManager.m_Instance._PlayerDetails[8-i]._BetAmount;
			PlayerHistoryManager.m_Instance._PlayerDetails[9-i]._LossAmount =  PlayerHistoryManager.m_Instance._PlayerDetails[8-i]._LossAmount;
			PlayerHistoryManager.m_Instance._PlayerDetails[9-i]._WonAmount =  PlayerHistoryManager.m_Instance._PlayerDetails[8-i]._WonAmount;
			PlayerHistoryManager.m_Instance._PlayerDetails[9-i]._RemainningAmount =  PlayerHistoryManager.m_Instance._PlayerDetails[8-i]._RemainningAmount;
		}	

		string trackID = OnlineGameHandler._GameLevelMode.ToString();
		int betAmount = HorsePositionManager.instance._TotalInvest;
		int wonNumber,lossNumber;
		int totalBalance;
		// Only one of the won and loss figures is non-zero. Example: 30 invested and 50 won
		// records won 20, loss 0. With 30 invested and 10 won it records won 0, loss 20.
		if (HorsePositionManager.instance._TotalWon > HorsePositionManager.instance._TotalInvest)
		{
			wonNumber = HorsePositionManager.instance._TotalWon - HorsePositionManager.instance._TotalInvest;
			lossNumber = 0;
			// The balance is read after UpdateText has already credited the winnings, so it
			// reflects this race.
			totalBalance = PlayerPrefs.GetInt ("BankBalance");
		} 
		else
		{
			wonNumber = 0;
			lossNumber = HorsePositionManager.instance._TotalInvest - HorsePositionManager.instance._TotalWon;
			totalBalance = PlayerPrefs.GetInt ("BankBalance");
		}


		//USING INSTANCE 
		PlayerHistoryManager.m_Instance._PlayerDetails[0]._TrackNumber = trackID;
		PlayerHistoryManager.m_Instance._PlayerDetails[0]._BetAmount = betAmount.ToString();
		PlayerHistoryManager.m_Instance._PlayerDetails[0]._WonAmount = wonNumber.ToString();
		PlayerHistoryManager.m_Instance._PlayerDetails[0]._LossAmount = lossNumber.ToString();
		PlayerHistoryManager.m_Instance._PlayerDetails[0]._RemainningAmount = totalBalance.ToString();

		// Persisting runs last, after slot 0 has been filled with this race's values.
		PlayerHistoryManager.m_Instance.SaveHistoryAtGameOver();
	}
}
