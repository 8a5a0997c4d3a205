/*
 * Holds player statistics both as in-memory properties and as running values in PlayerPrefs. The
 * properties only get and set their backing fields and do not touch PlayerPrefs. The methods read
 * a key, compare with or add the argument, and write the key back. The static instance is assigned
 * in Start.
 */
using UnityEngine;

public class PlayerDetailsManager : MonoBehaviour 
{
	public static PlayerDetailsManager instance;

	public string _Name = "Sam Taylor";
	int mi_TotalBankBalance;
	int mi_MaximumBets;
	int mi_MaximumWon, mi_MaximumLoss, mi_TotalRaceCount, mi_RaceForm, mi_WinningStreak;
	string _myProperty;

	// Use this for initialization
	void Start () 
	{
		instance = this;
	}

	public string MyProperty {
		get {
			return _myProperty;
		}
		set {
			_myProperty = value;
		}
	}


	public string PlayerName
	{
		set{ _Name = value;}
		get{return _Name;}

	}

	public int TotalBankBalance
	{
		set{ mi_TotalBankBalance = value;}
		get{return mi_TotalBankBalance;}
		
	}

	public int MaximumBets
	{
		set{ mi_MaximumBets = value;}
		get{return mi_MaximumBets;}
		
	}

	public int MaximumWon
	{
		set{ mi_MaximumWon = value;}
		get{return mi_MaximumWon;}
		
	}

	public int MaximumLoss
	{
		set{ mi_MaximumLoss = value;}
		get{return mi_MaximumLoss;}
		
	}

	public int TotalRaceCount
	{
		set{ mi_TotalRaceCount = value;}
		get{return mi_TotalRaceCount;}
		
	}

	public int RaceForm
	{
		set{ mi_RaceForm = value;}
		get{return mi_RaceForm;}
		
	}

	public int WinningStreak
	{
		set{ mi_WinningStreak = value;}
		get{return mi_WinningStreak;}
		
	}

	public void UpdateMaximumBets(int pMaxbets)
	{
		// Keeps the highest bet seen; unset keys read as 0, so the first positive bet is stored.
		if (PlayerPrefs.GetInt ("MaximumBets") < pMaxbets) {
			PlayerPrefs.SetInt ("MaximumBets", pMaxbets);
		}

		// The race count goes up on every call, whether or not the maximum changed.
		PlayerPrefs.SetInt ("TotalRaceCount", PlayerPrefs.GetInt ("TotalRaceCount") + 1);

	}

	/// <summary>
	/// False resets the current streak to 0; true extends it and raises the best streak when it is
	/// passed, so a best of 3 with the current streak going from 3 to 4 stores 4.
	/// </summary>
	public void BestStreak(bool pValue)
	{

		if (!pValue) {
			PlayerPrefs.SetInt ("TotalRaceStreak", 0);
		} else if (pValue == true) {
			PlayerPrefs.SetInt ("TotalRaceStreak", PlayerPrefs.GetInt ("TotalRaceStreak") + 1);

			int pWinningSteak = PlayerPrefs.GetInt ("TotalRaceStreak");
			
			if (PlayerPrefs.GetInt ("ContinuesTotalRaceStreak") < pWinningSteak) {
				PlayerPrefs.SetInt ("ContinuesTotalRaceStreak", pWinningSteak);
			}
		}


	}

	public void MaximumBetsWon(int pMaximumBetsWon)
	{


		if (PlayerPrefs.GetInt ("MaximumBetsWon") < pMaximumBetsWon) {
			PlayerPrefs.SetInt ("MaximumBetsWon", pMaximumBetsWon);
		}

		// TotalBetsWon adds every amount passed in, while MaximumBetsWon keeps only the largest
		// single amount.
		PlayerPrefs.SetInt ("TotalBetsWon", PlayerPrefs.GetInt ("TotalBetsWon") + pMaximumBetsWon);
	}

	public void MaximumBetsLoss(int pMaximumBetsLoss)
	{
		if (PlayerPrefs.GetInt ("MaximumBetsLoss") < pMaximumBetsLoss) {
			PlayerPrefs.SetInt ("MaximumBetsLoss", pMaximumBetsLoss);
		}

		// Losses use the same scheme, a running total plus the largest single amount.
		PlayerPrefs.SetInt ("TotalBetsLoss", PlayerPrefs.GetInt ("TotalBetsLoss") + pMaximumBetsLoss);
	}
}
