/*
 * Keeps the player's horse-race bets in one list per game level (1 to 4), choosing the list from
 * OnlineGameHandler._GameLevelMode on every call. AddBets either merges a new bet into an equal
 * one already stored or appends it. DeleteBet and DeleteAll remove bets from the current level's
 * list, and the two totals methods sum over that same list. Each of these ends by calling
 * AddInMainBets, which rebuilds _PlayerBets as a copy of the current level's list; ResetAllBets
 * instead clears all five lists directly. The static instance is set in Awake so other scripts can
 * reach the manager.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class BetManager : MonoBehaviour {

	public static BetManager instance;
	/// <summary>
	/// Static and 1-based: Start sets it to 1 and reads _TotalBetsType[_BetNo - 1].
	/// </summary>
	public static int _BetNo;
	public int _TotalWon;
	/// <summary>
	/// Scratch sum, reset to 0 at the start of each TotalBetAmountCount call.
	/// </summary>
	int mTotalBetsValue = 0;
	public int _TotalMoneyWon;
	public int _TotalMoneyLoss;
	public int _TotalInvestMoney;
	public int _TotalProfit;
	/// <summary>
	/// Start reads index 0, so at least one bet type must be configured.
	/// </summary>
	public List<BetType> _TotalBetsType = new List<BetType>();
	/// <summary>
	/// Mirror of the current level's list, rebuilt by AddInMainBets. It holds the same PlayerBet
	/// instances, so changing an entry through either list changes both.
	/// </summary>
	public List<PlayerBet> _PlayerBets = new List<PlayerBet>();
	/// <summary>
	/// _GameLevelMode 1 to 4 selects _PlayerBets1 to _PlayerBets4. Any other value leaves these
	/// lists untouched, and AddInMainBets then leaves _PlayerBets empty.
	/// </summary>
	public List<PlayerBet> _PlayerBets1 = new List<PlayerBet>();
	public List<PlayerBet> _PlayerBets2 = new List<PlayerBet>();
	public List<PlayerBet> _PlayerBets3 = new List<PlayerBet>();
	public List<PlayerBet> _PlayerBets4 = new List<PlayerBet>();
	public int _MaxBetPlace = 20;
	/// <summary>
	/// Setting the instance in Awake makes it available to the Start methods of scripts loaded with
	/// the scene, which run after their Awake calls.
	/// </summary>
	void Awake () {
		instance = this;
	}
	void Start()
	{
		_BetNo = 1;
		// Both game modes pick the horse count of the first bet type; any other mode leaves the
		// horse selection as it is.
		switch(OnlineGameHandler._eGameStateMode)
		{
		case OnlineGameHandler.GameStateMode.Online:
			HorseManager.instance.AssignSelectedHorseForBet(_TotalBetsType[_BetNo - 1]._NoOfHorse);
			break;
		case OnlineGameHandler.GameStateMode.Offline:
			HorseManager.instance.AssignSelectedHorseForBet(_TotalBetsType[_BetNo - 1]._NoOfHorse);
			break;
		}
	}
	/// <summary>
	/// Two bets count as the same when four things hold: their horse lists have equal length, the
	/// lists hold equal numbers in the same order, their _BetType strings match and their
	/// _BoxEnable flags match. A matching bet gets the new amount added, and the new object is not
	/// stored. For example, a stored bet of 10 on [3, 5] plus a new bet of 20 on [3, 5] leaves one
	/// bet of 30, while a bet on [5, 3] is stored separately.
	/// </summary>
	public void AddBets(PlayerBet pNewBet)
	{
		bool mbBetAdded = false;
		switch(OnlineGameHandler._GameLevelMode)
		{
		case 1:
		{
			for(int i = 0; i < _PlayerBets1.Count; i++)
			{
				bool mbSameBet = false;
				// Checking the lengths first keeps the element loop inside the stored bet's horse
				// list.
				if(pNewBet._HorseNo.Count == _PlayerBets1[i]._HorseNo.Count)
				{
					for(int j = 0; j < pNewBet._HorseNo.Count; j++)
					{
						if(pNewBet._HorseNo[j] == _PlayerBets1[i]._HorseNo[j])
						{
							// The flag is set only after the last index has matched, so an early
							// mismatch, which breaks out of the loop, leaves it false.
							if(j == pNewBet._HorseNo.Count - 1)
							{
								mbSameBet = true;
							}
						}
						else
						{
							break;
						}
					}
				}
				if(pNewBet._BetType == _PlayerBets1[i]._BetType && pNewBet._BoxEnable == _PlayerBets1[i]._BoxEnable && mbSameBet)
				{
					// The sum goes into the bet already in the list; pNewBet itself is not kept.
					_PlayerBets1[i]._BetAmount = pNewBet._BetAmount + _PlayerBets1[i]._BetAmount;
					switch(OnlineGameHandler._eGameStateMode)
					{
					case OnlineGameHandler.GameStateMode.Online:
						break;
					case OnlineGameHandler.GameStateMode.Offline:
						break;
					}
					mbBetAdded = true;
					break;
				}
			}
			if(mbBetAdded == false)
			{
				switch(OnlineGameHandler._eGameStateMode)
				{
				case OnlineGameHandler.GameStateMode.Online:
					break;
				case OnlineGameHandler.GameStateMode.Offline:
					break;
				}
				// Appended only when no stored bet matched.
				_PlayerBets1.Add(pNewBet);
			}
			// For a bet with at least one horse number, this rescan finds the bet now in the list,
			// whether merged or just appended. It sets mbBetAdded so the block after the switch
			// does not add the bet again.
			for(int i = 0; i < _PlayerBets1.Count; i++)
			{
				bool mbSameBet = false;
				if(pNewBet._HorseNo.Count == _PlayerBets1[i]._HorseNo.Count)
				{
					for(int j = 0; j < pNewBet._HorseNo.Count; j++)
					{
						if(pNewBet._HorseNo[j] == _PlayerBets1[i]._HorseNo[j])
						{
							if(j == pNewBet._HorseNo.Count - 1)
							{
								mbSameBet = true;
							}
						}
						else
						{
							break;
						}
					}
				}
				if(pNewBet._BetType == _PlayerBets1[i]._BetType && pNewBet._BoxEnable == _PlayerBets1[i]._BoxEnable && mbSameBet)
				{
					mbBetAdded = true;
					break;
				}
			}
		}
		break;

		// Same merge-or-append steps and rescan as level 1, on _PlayerBets2.
		case 2:
		{
			for(int i = 0; i < _PlayerBets2.Count; i++)
			{
				bool mbSameBet = false;
				if(pNewBet._HorseNo.Count == _PlayerBets2[i]._HorseNo.Count)
				{
					for(int j = 0; j < pNewBet._HorseNo.Count; j++)
					{
						if(pNewBet._HorseNo[j] == _PlayerBets2[i]._HorseNo[j])
						{
							if(j == pNewBet._HorseNo.Count - 1)
							{
								mbSameBet = true;
							}
						}
						else
						{
							break;
						}
					}
				}
				if(pNewBet._BetType == _PlayerBets2[i]._BetType && pNewBet._BoxEnable == _PlayerBets2[i]._BoxEnable && mbSameBet)
				{
					_PlayerBets2[i]._BetAmount = pNewBet._BetAmount + _PlayerBets2[i]._BetAmount;
					mbBetAdded = true;
					switch(OnlineGameHandler._eGameStateMode)
					{
					case OnlineGameHandler.GameStateMode.Online:
						break;
					case OnlineGameHandler.GameStateMode.Offline:
						break;
					}
					break;
				}
			}
			if(mbBetAdded == false)
			{
				Debug.Log("Added");
				switch(OnlineGameHandler._eGameStateMode)
				{
				case OnlineGameHandler.GameStateMode.Online:
					break;
				case OnlineGameHandler.GameStateMode.Offline:
					break;
				}
				_PlayerBets2.Add(pNewBet);
			}
			for(int i = 0; i < _PlayerBets2.Count; i++)
			{
				bool mbSameBet = false;
				if(pNewBet._HorseNo.Count == _PlayerBets2[i]._HorseNo.Count)
				{
					for(int j = 0; j < pNewBet._HorseNo.Count; j++)
					{
						if(pNewBet._HorseNo[j] == _PlayerBets2[i]._HorseNo[j])
						{
							if(j == pNewBet._HorseNo.Count - 1)
							{
								mbSameBet = true;
							}
						}
						else
						{
							break;
						}
					}
				}
				if(pNewBet._BetType == _PlayerBets2[i]._BetType && pNewBet._BoxEnable == _PlayerBets2[i]._BoxEnable && mbSameBet)
				{
					mbBetAdded = true;
					break;
				}
			}
		}
		break;

		// Same merge-or-append steps and rescan as level 1, on _PlayerBets3.
		case 3:
		{
			for(int i = 0; i < _PlayerBets3.Count; i++)
			{
				bool mbSameBet = false;
				if(pNewBet._HorseNo.Count == _PlayerBets3[i]._HorseNo.Count)
				{
					for(int j = 0; j < pNewBet._HorseNo.Count; j++)
					{
						if(pNewBet._HorseNo[j] == _PlayerBets3[i]._HorseNo[j])
						{
							if(j == pNewBet._HorseNo.Count - 1)
							{
								mbSameBet = true;
							}
						}
						else
						{
							break;
						}
					}
				}
				if(pNewBet._BetType == _PlayerBets3[i]._BetType && pNewBet._BoxEnable == _PlayerBets3[i]._BoxEnable && mbSameBet)
				{
					_PlayerBets3[i]._BetAmount = pNewBet._BetAmount + _PlayerBets3[i]._BetAmount;
					mbBetAdded = true;
					switch(OnlineGameHandler._eGameStateMode)
					{
					case OnlineGameHandler.GameStateMode.Online:
						break;
					case OnlineGameHandler.GameStateMode.Offline:
						break;
					}
					break;
				}
			}
			if(mbBetAdded == false)
			{
				Debug.Log("Added");
				switch(OnlineGameHandler._eGameStateMode)
				{
				case OnlineGameHandler.GameStateMode.Online:
					break;
				case OnlineGameHandler.GameStateMode.Offline:
					break;
				}
				_PlayerBets3.Add(pNewBet);
			}
			for(int i = 0; i < _PlayerBets3.Count; i++)
			{
				bool mbSameBet = false;
				if(pNewBet._HorseNo.Count == _PlayerBets3[i]._HorseNo.Count)
				{
					for(int j = 0; j < pNewBet._HorseNo.Count; j++)
					{
						if(pNewBet._HorseNo[j] == _PlayerBets3[i]._HorseNo[j])
						{
							if(j == pNewBet._HorseNo.Count - 1)
							{
								mbSameBet = true;
							}
						}
						else
						{
							break;
						}
					}
				}
				if(pNewBet._BetType == _PlayerBets3[i]._BetType && pNewBet._BoxEnable == _PlayerBets3[i]._BoxEnable && mbSameBet)
				{
					mbBetAdded = true;
					break;
				}
			}
		}
		break;

		// Same merge-or-append steps and rescan as level 1, on _PlayerBets4.
		case 4:
		{
			for(int i = 0; i < _PlayerBets4.Count; i++)
			{
				bool mbSameBet = false;
				if(pNewBet._HorseNo.Count == _PlayerBets4[i]._HorseNo.Count)
				{
					for(int j = 0; j < pNewBet._HorseNo.Count; j++)
					{
						if(pNewBet._HorseNo[j] == _PlayerBets4[i]._HorseNo[j])
						{
							if(j == pNewBet._HorseNo.Count - 1)
							{
								mbSameBet = true;
							}
						}
						else
						{
							break;
						}
					}
				}
				if(pNewBet._BetType == _PlayerBets4[i]._BetType && pNewBet._BoxEnable == _PlayerBets4[i]._BoxEnable && mbSameBet)
				{
					_PlayerBets4[i]._BetAmount = pNewBet._BetAmount + _PlayerBets4[i]._BetAmount;
					mbBetAdded = true;
					switch(OnlineGameHandler._eGameStateMode)
					{
					case OnlineGameHandler.GameStateMode.Online:
						break;
					case OnlineGameHandler.GameStateMode.Offline:
						break;
					}
					break;
				}
			}
			if(mbBetAdded == false)
			{
				Debug.Log("Added");
				switch(OnlineGameHandler._eGameStateMode)
				{
				case OnlineGameHandler.GameStateMode.Online:
					break;
				case OnlineGameHandler.GameStateMode.Offline:
					break;
				}
				_PlayerBets4.Add(pNewBet);
			}
			for(int i = 0; i < _PlayerBets4.Count; i++)
			{
				bool mbSameBet = false;
				if(pNewBet._HorseNo.Count == _PlayerBets4[i]._HorseNo.Count)
				{
					for(int j = 0; j < pNewBet._HorseNo.Count; j++)
					{
						if(pNewBet._HorseNo[j] == _PlayerBets4[i]._HorseNo[j])
						{
							if(j == pNewBet._HorseNo.Count - 1)
							{
								mbSameBet = true;
							}
						}
						else
						{
							break;
						}
					}
				}
				if(pNewBet._BetType == _PlayerBets4[i]._BetType && pNewBet._BoxEnable == _PlayerBets4[i]._BoxEnable && mbSameBet)
				{
					mbBetAdded = true;
					break;
				}
			}
		}
		break;
		}


		// Appends pNewBet only if mbBetAdded is still false after the level block. For levels 1 to
		// 4 that happens only when the rescan found no match.
		if(mbBetAdded == false)
		{
			Debug.Log("Added");
			switch(OnlineGameHandler._GameLevelMode)
			{
			case 1:
				_PlayerBets1.Add(pNewBet);
				break;
			case 2:
				_PlayerBets2.Add(pNewBet);
				break;
			case 3:
				_PlayerBets3.Add(pNewBet);
				break;
			case 4:
				_PlayerBets4.Add(pNewBet);
				break;
			}
		}
		// Refreshes _PlayerBets so it shows the merged or appended bet.
		AddInMainBets();
	}
	/// <summary>
	/// pIndex is a position in the current level's list, which is also its position in _PlayerBets,
	/// since AddInMainBets copies in order. An index outside the list makes RemoveAt throw
	/// ArgumentOutOfRangeException before _PlayerBets is refreshed.
	/// </summary>
	public void DeleteBet(int pIndex)
	{
		switch(OnlineGameHandler._GameLevelMode)
		{
		case 1:
			_PlayerBets1.RemoveAt(pIndex);
			break;
		case 2:
			_PlayerBets2.RemoveAt(pIndex);
			break;
		case 3:
			_PlayerBets3.RemoveAt(pIndex);
			break;
		case 4:
			_PlayerBets4.RemoveAt(pIndex);
			break;
		}
		AddInMainBets();
	}
	/// <summary>
	/// Clears only the current level's bets; the other levels keep theirs.
	/// </summary>
	public void DeleteAll()
	{
		switch(OnlineGameHandler._GameLevelMode)
		{
		case 1:
			_PlayerBets1.Clear();
			break;
		case 2:
			_PlayerBets2.Clear();
			break;
		case 3:
			_PlayerBets3.Clear();
			break;
		case 4:
			_PlayerBets4.Clear();
			break;
		}
		AddInMainBets();
	}
	/// <summary>
	/// Clears every level and the mirror list at once, whatever the value of _GameLevelMode.
	/// </summary>
	public void ResetAllBets()
	{
		_PlayerBets.Clear();
		_PlayerBets1.Clear();
		_PlayerBets2.Clear();
		_PlayerBets3.Clear();
		_PlayerBets4.Clear();
	}
	/// <summary>
	/// Returns the sum of _BetAmount over the current level's bets; bets of 10, 20 and 5 give 35.
	/// An empty list or an unknown level gives 0.
	/// </summary>
	public int TotalBetAmountCount()
	{
		mTotalBetsValue = 0;

		switch(OnlineGameHandler._GameLevelMode)
		{
		case 1:
			for(int i = 0; i < _PlayerBets1.Count; i++)
			{
				mTotalBetsValue = mTotalBetsValue + _PlayerBets1[i]._BetAmount;
			}
			break;
		case 2:
			for(int i = 0; i < _PlayerBets2.Count; i++)
			{
				mTotalBetsValue = mTotalBetsValue + _PlayerBets2[i]._BetAmount;
			}
			break;
		case 3:
			for(int i = 0; i < _PlayerBets3.Count; i++)
			{
				mTotalBetsValue = mTotalBetsValue + _PlayerBets3[i]._BetAmount;
			}
			break;
		case 4:
			for(int i = 0; i < _PlayerBets4.Count; i++)
			{
				mTotalBetsValue = mTotalBetsValue + _PlayerBets4[i]._BetAmount;
			}
			break;
		}
		AddInMainBets();
		return mTotalBetsValue;
	}
	/// <summary>
	/// Adds this level's results onto the running totals without resetting them first, so each call
	/// builds on the totals from earlier calls.
	/// </summary>
	public void CalculateTotalMoneyWonAndLoss()
	{
		switch(OnlineGameHandler._GameLevelMode)
		{
		case 1:
			for(int i = 0; i < _PlayerBets1.Count; i++)
			{
				// _Won is added as is, while loss and investment are scaled by _BoxMultipler; a
				// bet with _Loss 10 and _BoxMultipler 3 adds 30 to _TotalMoneyLoss.
				_TotalMoneyWon = _TotalMoneyWon + _PlayerBets1[i]._Won;
				_TotalMoneyLoss = _TotalMoneyLoss + (_PlayerBets1[i]._Loss * _PlayerBets1[i]._BoxMultipler);
				_TotalInvestMoney = _TotalInvestMoney + (_PlayerBets1[i]._TotalInvest * _PlayerBets1[i]._BoxMultipler);
			}
			break;
		case 2:
			for(int i = 0; i < _PlayerBets2.Count; i++)
			{
				_TotalMoneyWon = _TotalMoneyWon + _PlayerBets2[i]._Won;
				_TotalMoneyLoss = _TotalMoneyLoss + (_PlayerBets2[i]._Loss * _PlayerBets2[i]._BoxMultipler);
				_TotalInvestMoney = _TotalInvestMoney + (_PlayerBets2[i]._TotalInvest * _PlayerBets2[i]._BoxMultipler);
			}
			break;
		case 3:
			for(int i = 0; i < _PlayerBets3.Count; i++)
			{
				_TotalMoneyWon = _TotalMoneyWon + _PlayerBets3[i]._Won;
				_TotalMoneyLoss = _TotalMoneyLoss + (_PlayerBets3[i]._Loss * _PlayerBets3[i]._BoxMultipler);
				_TotalInvestMoney = _TotalInvestMoney + (_PlayerBets3[i]._TotalInvest * _PlayerBets3[i]._BoxMultipler);
			}
			break;
		case 4:
			for(int i = 0; i < _PlayerBets4.Count; i++)
			{
				_TotalMoneyWon = _TotalMoneyWon + _PlayerBets4[i]._Won;
				_TotalMoneyLoss = _TotalMoneyLoss + (_PlayerBets4[i]._Loss * _PlayerBets4[i]._BoxMultipler);
				_TotalInvestMoney = _TotalInvestMoney + (_PlayerBets4[i]._TotalInvest * _PlayerBets4[i]._BoxMultipler);
			}
			break;
		}
		// Profit is accumulated wins minus accumulated losses, so 120 won and 90 lost give 30;
		// investment does not enter into it.
		_TotalProfit = _TotalMoneyWon - _TotalMoneyLoss;
		AddInMainBets();
	}

	/// <summary>
	/// Rebuilds _PlayerBets from scratch on each call, so removals and merges in the level list
	/// carry over without separate change tracking.
	/// </summary>
	void AddInMainBets()
	{
		_PlayerBets.Clear();
		switch(OnlineGameHandler._GameLevelMode)
		{
		case 1:
			for(int i = 0; i < _PlayerBets1.Count; i++)
			{
				_PlayerBets.Add(_PlayerBets1[i]);
			}
			break;
		case 2:
			for(int i = 0; i < _PlayerBets2.Count; i++)
			{
				_PlayerBets.Add(_PlayerBets2[i]);
			}
			break;
		case 3:
			for(int i = 0; i < _PlayerBets3.Count; i++)
			{
				_PlayerBets.Add(_PlayerBets3[i]);
			}
			break;
		case 4:
			for(int i = 0; i < _PlayerBets4.Count; i++)
			{
				_PlayerBets.Add(_PlayerBets4[i]);
			}
			break;
		}
	}
}
/// <summary>
/// Serializable so Unity can show and save the list entries in the inspector.
/// </summary>
[Serializable]
public class BetType
{
	public string _BetName;
	/// <summary>
	/// Number of horses a bet of this kind needs; Start passes the first entry's value to
	/// HorseManager.
	/// </summary>
	public int _NoOfHorse;
}
[Serializable]
public class PlayerBet
{
	/// <summary>
	/// Order matters here, because AddBets compares these numbers position by position.
	/// </summary>
	public List<int> _HorseNo = new List<int>();
	public int _BetAmount;
	public string _BetType;
	public int _Won;
	public int _Loss;
	public int _TotalInvest;
	public bool _BoxEnable;
	public int _BetId;
	/// <summary>
	/// Defaults to 1, so an unboxed bet's loss and investment count once in
	/// CalculateTotalMoneyWonAndLoss.
	/// </summary>
	public int _BoxMultipler = 1;
}
