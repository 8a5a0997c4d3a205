/*
 * Settles a finished race's bets and keeps player statistics. PlayerDataHandler copies the bank
 * balance from DataHandler every frame, loads ten saved per-slot records from PlayerPrefs, and
 * keeps best values and running totals under fixed PlayerPrefs keys. HorsePositionManager, when
 * the PlayerPrefs flag ReadData is 1, rebuilds saved horses and bets from JSON text read through
 * CEditorFileHandler. GameOverResult then walks BetManager's bets and matches their horse numbers
 * against _AiPosition. It writes each bet's _Won or _Loss, adds winnings to BetManager._TotalWon,
 * and looks odds up in HorseManager._SelectedHorse at horse number minus one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TorlaDex.Extension;

/// <summary>
/// One slot of per-race figures; [Serializable] lets Unity show and store a list of them in the
/// inspector.
/// </summary>
[Serializable]
public class PlayerDataHandlerDetails
{
	public int  _TrackNo;
	public int _AmountBet;
	public int _Win;
	public int _Loss;
	public int _RemainingBalance;
}


/// <summary>
/// Holder of player statistics; most figures are kept in PlayerPrefs rather than in fields, so they
/// persist between sessions.
/// </summary>
public class PlayerDataHandler : MonoBehaviour
{
	public string _Name;
	public int _TotalBankBalance;
	public int _LargestBets;
	public int _LargestWin;
	public int _BiggestLoss;
	public int _AmountLost;
	public int _Form;
	public int _WinningStreak;
	/// <summary>
	/// Assigned only in Start, so scripts reading it earlier do not see this instance.
	/// </summary>
	public static PlayerDataHandler instance;
	/// <summary>
	/// Start writes to indices 0 to 9 without adding entries, so this list must already hold at
	/// least ten items, normally set in the inspector; fewer makes Start throw
	/// ArgumentOutOfRangeException.
	/// </summary>
	public List<PlayerDataHandlerDetails> _PlayerDataHandlerDetails = new List<PlayerDataHandlerDetails>();
	// Use this for initialization
	void Start ()
	{
		instance = this;
		// DataHandler.instance must already be set when this Start runs, or this line throws
		// NullReferenceException.
		_TotalBankBalance = DataHandler.instance._BankBalance;

		for (int i = 0 ; i < 10; i++)
		{
			// Every slot gets track 1 whatever was saved.
			_PlayerDataHandlerDetails[i]._TrackNo =1;
			// Keys are the name plus the slot index, so slot 3 reads AmountBet3; a key that was
			// never saved reads as 0, so a first run loads all zeros.
			_PlayerDataHandlerDetails[i]._AmountBet = PlayerPrefs.GetInt("AmountBet"+i);
			_PlayerDataHandlerDetails[i]._Win =PlayerPrefs.GetInt("Win"+i);
			_PlayerDataHandlerDetails[i]._Loss =PlayerPrefs.GetInt("Loss"+i);
			_PlayerDataHandlerDetails[i]._RemainingBalance  =PlayerPrefs.GetInt("RemainingBalance"+i);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Re-read every frame so this copy follows changes to DataHandler's balance.
		_TotalBankBalance =  DataHandler.instance._BankBalance;
	}

	//LargestBet

	public void LargestBets()
	{   
		// Keeps the highest total spend seen: with 500 stored, a spend of 800 saves 800 and a
		// later 300 leaves it. A missing key reads as 0, so the first positive spend is stored.
		if(DataHandler.instance.miTotalSpentValue>PlayerPrefs.GetInt("LargestBets"))
		{
			PlayerPrefs.SetInt("LargestBets",DataHandler.instance.miTotalSpentValue);
		}
	}
	/// <summary>
	/// Reads BetManager._TotalWon, so call it after GameOverResult has added up this race's
	/// winnings.
	/// </summary>
	public void LargestWins()
	{   
		if(BetManager.instance._TotalWon>PlayerPrefs.GetInt("LargestWins"))
		{
			PlayerPrefs.SetInt("LargestWins",BetManager.instance._TotalWon);
		}
	}
	/// <summary>
	/// Compares the same total spend value as LargestBets, but keeps it under its own key,
	/// LargestLoss.
	/// </summary>
	public void LargestLoss()
	{   
		if(DataHandler.instance.miTotalSpentValue>PlayerPrefs.GetInt("LargestLoss"))
		{
			PlayerPrefs.SetInt("LargestLoss",DataHandler.instance.miTotalSpentValue);
		}
	}
	/// <summary>
	/// Adds to a running total rather than replacing it: 1200 stored plus 300 gives 1500, so
	/// calling twice for one race counts the amount twice.
	/// </summary>
	public void TotalAmountWon(int pWonValue)
	{    
		PlayerPrefs.SetInt("TotalWon",PlayerPrefs.GetInt("TotalWon")+pWonValue);
	}
	/// <summary>
	/// Same running-total pattern as TotalAmountWon, under the key TotalAmountLoss.
	/// </summary>
	public void TotalAmountLoss(int pLossValue)
	{    
		PlayerPrefs.SetInt("TotalAmountLoss",PlayerPrefs.GetInt("TotalAmountLoss")+pLossValue);
	}
	/// <summary>
	/// Counts one race per call.
	/// </summary>
	public void TotalRace()
	{
		PlayerPrefs.SetInt("TotalRace", PlayerPrefs.GetInt("TotalRace")+1);
	}
	public void Form()
	{   

	}

	public void WinningStreak()
	{   
	
	}
}



/// <summary>
/// Holds the finishing order and the bets restored from a saved game, and settles all of
/// BetManager's bets once a race ends.
/// </summary>
public class HorsePositionManager : MonoBehaviour
{
	public string[] _AiPositionName;
	/// <summary>
	/// Horse numbers in finishing order, winner at index 0. Settlement reads up to index 3 for
	/// SUPERFECTA, 2 for SHOW and TRIFECTA, and 1 for PLACE, QUINELLA and EXACTA, so the array must
	/// be that long for the bet types in play.
	/// </summary>
	public int[] _AiPosition;
	public string[] _AIActualName;
	public static HorsePositionManager instance;
	public int _TotalWon;
	public int _TotalInvest;
	public AIPositionHandler[] _AIPositionHandler;
	/// <summary>
	/// Filled by ReadData; entries are appended and never cleared here.
	/// </summary>
	public List<HorsePositionData> _HorseData;
	/// <summary>
	/// Filled by ReadDataFromBets, also append-only.
	/// </summary>
	public List<PlayerBet> _PlayerBet;

	[Serializable]
	public class AIPositionHandler
	{
		public string[] _AiPositionName;
		public int[] _AiPosition;
		public string[] _AIActualName; 
		public int _TotalWon;
	}

	/// <summary>
	/// Restores only when the saved flag ReadData equals 1; an unset key reads as 0, so a fresh
	/// install skips both reads. Horses are read before bets.
	/// </summary>
	void Start () {
		instance = this;
		if(PlayerPrefs.GetInt("ReadData")==1)
		{
			ReadData();
			ReadDataFromBets();
		}
	}

	/// <summary>
	/// Expects a root field HorseBets holding a list whose items each hold a BetTypes list; every
	/// bet object in those lists becomes one PlayerBet appended to _PlayerBet.
	/// </summary>
	private void ReadDataFromBets()
	{
		string json  = CEditorFileHandler.GetFileData("HorseBets","HorseBets");
		JSONObject j = new JSONObject(json);
		JSONObject horse  = j.GetField("HorseBets");

		foreach(JSONObject race in horse.list)
		{ 

			JSONObject BetTypes  = race.GetField("BetTypes");
			foreach(JSONObject bet in BetTypes.list)
			{
				PlayerBet pPlayerBet = new PlayerBet();
				pPlayerBet._BetType = bet.GetField ("BetType").str;
				pPlayerBet._Won = (int)bet.GetField ("Won").n;
				pPlayerBet._Loss = (int)bet.GetField ("Loss").n;
				// The keys for the amount and the box flag are looked up with a trailing space, so
				// the saved file must spell them the same way.
				pPlayerBet._BetAmount  = (int)bet.GetField ("BetAmount ").n;
			

				// Takes the boolean form first. The string checks below override it when the flag
				// was saved as the text true or false, and leave it as it is otherwise.
				pPlayerBet._BoxEnable = bet.GetField ("Box ").b;

				JSONObject HorseNoList  = bet.GetField("HorsePosition");
				// The n-th entry of HorsePosition is read from the key Horse plus n, counting from
				// 1, so the third entry is read from Horse3 and entries must be saved in that
				// order.
				int i = 1;
				foreach(JSONObject  pick in HorseNoList.list)
				{
					pPlayerBet._HorseNo.Add((int)pick.GetField("Horse"+i).n);
					i++;
				}	
				if(bet.GetField ("Box ").str=="true")
				{   
					pPlayerBet._BoxEnable = true;
					Debug.Log(true);

				}
				else if(bet.GetField ("Box ").str=="false")
				{
					pPlayerBet._BoxEnable  =false;
					Debug.Log(false);
					
				}

				JSONObject HorseNoList1  = bet.GetField("HorsePosition");
				int j1 = 0;
				foreach(JSONObject pick in HorseNoList1.list)
				{
					j1++;
				}
				_PlayerBet.Add(pPlayerBet);
			}
		}
	}

	/// <summary>
	/// Clears HorseManager's _SelectedHorseFromJson, then turns every HorsePosition entry of each
	/// item in the root HorseDataSaveAtGameStart list into a HorsePositionData appended to
	/// _HorseData; nothing in this method refills the cleared list.
	/// </summary>
	private void ReadData()
	{
		HorseManager.instance._SelectedHorseFromJson.Clear();

		string json  = CEditorFileHandler.GetFileData("HorseDataSaveAtGameStart","HorseDataSaveAtGameStart");
		 JSONObject j = new JSONObject(json);
		JSONObject horse  = j.GetField("HorseDataSaveAtGameStart");
		foreach(JSONObject race in horse.list)
		{ 
			List<int> _Position = new List<int>();
			List<int> _HorseId = new List<int>();

			//Horse Position
			JSONObject Gate  = race.GetField("HorsePosition");
			int i = 0;
			foreach(JSONObject position in Gate.list)
			{
				HorsePositionData pHorsePositionData = new HorsePositionData();
				pHorsePositionData._HorseName = position.GetField ("HorseName").str;
				pHorsePositionData._Odds = (float)position.GetField ("Odds").n;
				// Position is stored as text and parsed with int.Parse, which throws
				// FormatException when the text is not a whole number.
				pHorsePositionData._HorsePosition  = int.Parse(position.GetField ("Position").str);
				i++;
				List<int> _Horse1 = new List<int>();
				JSONObject Gate1  = race.GetField("HorsePosition");
				int j1 = 0;
				foreach(JSONObject entry in Gate1.list)
				{
					_Horse1.Add((int)entry.GetField(string.Empty+j1).n);
					j1++;
				}
				// Appended once per HorsePosition entry, so reading the same file twice duplicates
				// every horse.
				_HorseData.Add(pHorsePositionData);
			}
		}
	}



	/// <summary>
	/// Settles every bet in BetManager._PlayerBets against _AiPosition. A winning bet gets _Won set
	/// to its payout, stake included and truncated to int, with _Loss 0; a losing bet gets _Won 0
	/// and _Loss equal to its stake. Winnings are added to BetManager._TotalWon, which is never
	/// reset here, so running this twice for the same bets counts them twice. A _BetType that
	/// matches no case, including one in a different letter case, leaves that bet's results
	/// untouched. Odds are read at horse number minus one, so horse numbers start at 1.
	/// </summary>
	public void GameOverResult()
	{

		// Always true; the boxed branches compare _BoxEnable against it.
		bool bln  =true;
		for(int l = 0 ;l<BetManager.instance._PlayerBets.Count;l++)
		{
			// Every bet records its stake as invested before it is settled, win or lose.
			BetManager.instance._PlayerBets[l]._TotalInvest = BetManager.instance._PlayerBets[l]._BetAmount;

			switch(BetManager.instance._PlayerBets[l]._BetType)
			{
			// Pays only on the winner: odds times stake plus the stake, so odds 3 and stake 10
			// give 40.
			case "WIN":
				if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[0])
				{
					print ("won  "+ _AiPosition);
					// The sum is a float and the cast drops the fraction: odds 2.5 and stake 3
					// give 10.5, stored as 10.
					float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds * BetManager.instance._PlayerBets[l]._BetAmount + BetManager.instance._PlayerBets[l]._BetAmount;
					BetManager.instance._TotalWon += (int)pWon;
				    BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
					BetManager.instance._PlayerBets[l]._Loss = 0;

				}
				else
				{
					BetManager.instance._PlayerBets[l]._Won  = 0;
					BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
				
				}
				break;
			// First or second pays half the odds on the stake plus the stake, so odds 4 and stake
			// 10 give 30. Odds is a float, so the division by 2 keeps fractions until the cast.
			case "PLACE":
				
				if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[0])
				{
					print ("won  "+ _AiPosition);
					float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds *
						BetManager.instance._PlayerBets[l]._BetAmount/2 + BetManager.instance._PlayerBets[l]._BetAmount;
					BetManager.instance._TotalWon += (int)pWon;
					BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
					BetManager.instance._PlayerBets[l]._Loss = 0;
					
				}
				else if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[1])
				{
					float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds *
						BetManager.instance._PlayerBets[l]._BetAmount/2 + BetManager.instance._PlayerBets[l]._BetAmount;
					BetManager.instance._TotalWon += (int)pWon;
					BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
					BetManager.instance._PlayerBets[l]._Loss = 0;
				}
				else
				{
					BetManager.instance._PlayerBets[l]._Won  = 0;
					BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
					
				}
				break;
				
			// First, second or third pays a third of the odds on the stake plus the stake, so odds
			// 3 and stake 10 give 20.
			case "SHOW":
				if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[0])
				{
					float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds *
						BetManager.instance._PlayerBets[l]._BetAmount/3 + BetManager.instance._PlayerBets[l]._BetAmount;
					BetManager.instance._TotalWon += (int)pWon;
					BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
					BetManager.instance._PlayerBets[l]._Loss = 0;
					
				}
				else if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[1])
				{
					float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds *
						BetManager.instance._PlayerBets[l]._BetAmount/3 + BetManager.instance._PlayerBets[l]._BetAmount;
					BetManager.instance._TotalWon += (int)pWon;
					BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
					BetManager.instance._PlayerBets[l]._Loss = 0;
				}
				else if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[2])
				{
					float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds *
						BetManager.instance._PlayerBets[l]._BetAmount/3 + BetManager.instance._PlayerBets[l]._BetAmount;
					BetManager.instance._TotalWon += (int)pWon;
					BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
					BetManager.instance._PlayerBets[l]._Loss = 0;
				}
				else
				{
					BetManager.instance._PlayerBets[l]._Won =0;
					BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
				}
				break;

			case "QUINELLA":
				
				print ("won  "+ _AiPosition);
				// && binds tighter than ||, so this is true when the two picks fill first and
				// second in either order.
				if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[0] && BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[1] || 
				   BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[1] && BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[0])
				{
					
					// Each pick's odds times the stake, plus the stake: odds 2 and 5 with stake 10
					// give 20 + 50 + 10 = 80.
					float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds * 
						BetManager.instance._PlayerBets[l]._BetAmount
							+ HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[1]-1]._Odds *
							BetManager.instance._PlayerBets[l]._BetAmount+ BetManager.instance._PlayerBets[l]._BetAmount;

					BetManager.instance._TotalWon += (int)pWon;

					BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
					BetManager.instance._PlayerBets[l]._Loss = 0;
					
					
				}
				else
				{
					BetManager.instance._PlayerBets[l]._Won  = 0;
					BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
				}

				break;

			case "EXACTA":
				
				print ("won  "+ _AiPosition);
				// Unboxed needs the exact order; boxed accepts both picks anywhere in the top two.
				if(BetManager.instance._PlayerBets[l]._BoxEnable == false)
				{
					if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[0] && BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[1] )
					{

						// Product of both odds times the full stake, plus the stake: odds 2 and 5
						// with stake 10 give 110.
						float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds*
							HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[1]-1]._Odds*
								BetManager.instance._PlayerBets[l]._BetAmount + BetManager.instance._PlayerBets[l]._BetAmount;
						
						BetManager.instance._TotalWon += (int)pWon;
						
						BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
						BetManager.instance._PlayerBets[l]._Loss = 0;				
					}
					else
					{
						BetManager.instance._PlayerBets[l]._Won  = 0;
						BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
					}
				
				}
				else if(BetManager.instance._PlayerBets[l]._BoxEnable == bln)
				{
					if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[0] ||
					   BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[1])
					{
						if(BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[0] ||
						   BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[1]  )
						{
							// Boxed pays half of the straight product: odds 2 and 5 with stake 10
							// give 50 + 10 = 60.
							float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds*
								HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[1]-1]._Odds*
									BetManager.instance._PlayerBets[l]._BetAmount/2 + BetManager.instance._PlayerBets[l]._BetAmount;
							
							BetManager.instance._TotalWon += (int)pWon;
							
							BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
							BetManager.instance._PlayerBets[l]._Loss = 0;				
						}
						else
						{
							BetManager.instance._PlayerBets[l]._Won  = 0;
							BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
						}
					}
					else
					{
						// Reached when the first pick is outside the top two; the inner else
						// covers a second pick outside them.
						BetManager.instance._PlayerBets[l]._Won  = 0;
						BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
					}
				}

				break;

			case "TRIFECTA":
				
				print ("won  "+ _AiPosition);
				// Unboxed needs all three picks in exact finishing order.
				if(BetManager.instance._PlayerBets[l]._BoxEnable == false)
				{
					
					if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[0] && 
					   BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[1] &&
					   BetManager.instance._PlayerBets[l]._HorseNo[2] == _AiPosition[2] )
					{

						// Three odds multiplied by the stake and halved, plus the stake: odds 2, 3
						// and 4 with stake 10 give 24 x 10 / 2 + 10 = 130.
						float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds*
							HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[1]-1]._Odds*
								HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[2]-1]._Odds*
									BetManager.instance._PlayerBets[l]._BetAmount/2 + BetManager.instance._PlayerBets[l]._BetAmount;
						
						BetManager.instance._TotalWon += (int)pWon;
						
						BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
						BetManager.instance._PlayerBets[l]._Loss = 0;				
					}
					else
					{
						BetManager.instance._PlayerBets[l]._Won  = 0;
						BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
					}
				}
				else if(BetManager.instance._PlayerBets[l]._BoxEnable == bln)
				{
					
					// Boxed checks each pick on its own against the top three and pays the same
					// formula as unboxed; any pick outside the top three falls to an else that
					// records the stake as lost.
					if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[0] ||
					   BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[1] ||
					   BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[2] )
					{
						
						if(BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[0] ||
						   BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[1] ||
						   BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[2])
						{
						
							if(BetManager.instance._PlayerBets[l]._HorseNo[2] == _AiPosition[0] ||
							   BetManager.instance._PlayerBets[l]._HorseNo[2] == _AiPosition[1] ||
							   BetManager.instance._PlayerBets[l]._HorseNo[2] == _AiPosition[2])
							{
								
								float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds*
									HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[1]-1]._Odds*
										HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[2]-1]._Odds*
											BetManager.instance._PlayerBets[l]._BetAmount/2 + BetManager.instance._PlayerBets[l]._BetAmount;
								
								BetManager.instance._TotalWon += (int)pWon;
								
								BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
								BetManager.instance._PlayerBets[l]._Loss = 0;				
							}
							else
							{
								BetManager.instance._PlayerBets[l]._Won  = 0;
								BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
							}
						}
						else
						{
							BetManager.instance._PlayerBets[l]._Won  = 0;
							BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
						}
					}
					else
					{
						BetManager.instance._PlayerBets[l]._Won  = 0;
						BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
					}
				}
				break;

			case "SUPERFECTA":
				
				print ("won  "+ _AiPosition);
				// Same pattern as TRIFECTA, extended over the top four.
				if(BetManager.instance._PlayerBets[l]._BoxEnable == false)
				{
					
					if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[0] && 
					   BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[1] &&
					   BetManager.instance._PlayerBets[l]._HorseNo[2] == _AiPosition[2] &&
					   BetManager.instance._PlayerBets[l]._HorseNo[3] == _AiPosition[3])
					{

						// Four odds multiplied by the stake and halved, plus the stake: odds 2, 2,
						// 3 and 4 with stake 10 give 48 x 10 / 2 + 10 = 250.
						float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds*
							HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[1]-1]._Odds*
								HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[2]-1]._Odds*
									HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[3]-1]._Odds*
										BetManager.instance._PlayerBets[l]._BetAmount/2 + BetManager.instance._PlayerBets[l]._BetAmount;
						
						BetManager.instance._TotalWon += (int)pWon;
						
						BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
						BetManager.instance._PlayerBets[l]._Loss = 0;				
					}
					else
					{
						BetManager.instance._PlayerBets[l]._Won  = 0;
						BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
					}
				}
				else if(BetManager.instance._PlayerBets[l]._BoxEnable == bln)
				{
					
					// Boxed: every pick must appear somewhere in the top four, checked one pick
					// per nested level, and the payout formula matches the unboxed one.
					if(BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[0] ||
					   BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[1] ||
					   BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[2] ||
					   BetManager.instance._PlayerBets[l]._HorseNo[0] == _AiPosition[3])
					{
						
						if(BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[0] ||
						   BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[1] ||
						   BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[2] ||
						   BetManager.instance._PlayerBets[l]._HorseNo[1] == _AiPosition[3])
						{
						
							if(BetManager.instance._PlayerBets[l]._HorseNo[2] == _AiPosition[0] ||
							   BetManager.instance._PlayerBets[l]._HorseNo[2] == _AiPosition[1] ||
							   BetManager.instance._PlayerBets[l]._HorseNo[2] == _AiPosition[2] ||
							   BetManager.instance._PlayerBets[l]._HorseNo[2] == _AiPosition[3])
							{

								if(BetManager.instance._PlayerBets[l]._HorseNo[3] == _AiPosition[0] ||
								   BetManager.instance._PlayerBets[l]._HorseNo[3] == _AiPosition[1] ||
								   BetManager.instance._PlayerBets[l]._HorseNo[3] == _AiPosition[2] ||
								   BetManager.instance._PlayerBets[l]._HorseNo[3] == _AiPosition[3])
								{
									float pWon = HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[0]-1]._Odds*
										HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[1]-1]._Odds*
											HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[2]-1]._Odds*
												HorseManager.instance._SelectedHorse[BetManager.instance._PlayerBets[l]._HorseNo[3]-1]._Odds*
													BetManager.instance._PlayerBets[l]._BetAmount/2 + BetManager.instance._PlayerBets[l]._BetAmount;
									
									BetManager.instance._TotalWon += (int)pWon;
									
									BetManager.instance._PlayerBets[l]._Won  = (int)pWon;
									BetManager.instance._PlayerBets[l]._Loss = 0;				
								}
								else
								{
									BetManager.instance._PlayerBets[l]._Won  = 0;
									BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
								}
							}
							else
							{
								BetManager.instance._PlayerBets[l]._Won  = 0;
								BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
							}
						}
						else
						{
							BetManager.instance._PlayerBets[l]._Won  = 0;
							BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
						}
					}
					else
					{
						BetManager.instance._PlayerBets[l]._Won  = 0;
						BetManager.instance._PlayerBets[l]._Loss = BetManager.instance._PlayerBets[l]._BetAmount;
					}
				}
				break;
			}
		}
	}

	void OnApplicationPause (){

	}

	void OnApplicationQuit ()
	{
	}

}
