/*
 * Grants a coin bonus based on the number of whole days since the last saved play date, and keeps
 * that date and its flags in PlayerPrefs. Awake either seeds first-load state or runs
 * DailyDayCheck, then copies the BonusClaimed flag into _BonusCoins. SaveTime writes newDate back
 * as the play date only while BonusClaimed is not 1.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Globalization;

public class DailyBonusHandler : MonoBehaviour
{
	public static DailyBonusHandler m_Instance;

	public bool _BonusCoins = false;

	[HideInInspector]
	public int _TotalBonusCoins = 100;

	public int _DailyBonusCoinsMul = 10;
	public int _MaxDailyBonusCoins = 100;

	public int _TotalBonusCoinsAtFirstGameLoad = 1000;

	string stringDate;
	public DateTime oldDate;
	public DateTime newDate;

	void Awake ()
	{
		m_Instance = this;
	
		//Check Wheather the game load first time or not
		if (PlayerPrefs.GetInt ("BonusAtFirstLoad") == 1) {
			DailyDayCheck ();
		} else {
			PlayerPrefs.SetInt ("BonusAtFirstLoad", 1);
			newDate = DateTime.Now;

			// Invariant culture is used so that DailyDayCheck can parse this same string back
			// whatever the device locale.
			stringDate = Convert.ToString (newDate, CultureInfo.InvariantCulture);

			PlayerPrefs.SetString ("PlayDate", stringDate);

			// The first launch gets the larger one-time amount instead of a day-based amount.
			_TotalBonusCoins = _TotalBonusCoinsAtFirstGameLoad;
		}

		// Restores the pending bonus even on first load, when DailyDayCheck did not run.
		if (PlayerPrefs.GetInt ("BonusClaimed") == 1) {
			_BonusCoins = true;
		}
	}
	
	public void DailyDayCheck ()
	{
		//Load Last Time Player Play Game
		stringDate = PlayerPrefs.GetString ("PlayDate");
		
		oldDate = Convert.ToDateTime (stringDate, CultureInfo.InvariantCulture);
		
		newDate = DateTime.Now;
		//Check Current Date Bonus
		TimeSpan difference = newDate.Subtract (oldDate);
		
		// Days counts whole elapsed days, so 23 hours after the stored date gives 0 and no bonus.
		if (difference.Days >= 1) {
			Debug.Log ("New Reward!");
						
			PlayerPrefs.SetInt ("BonusClaimed", 1);

			DailyBonusGift ();

			// With the defaults of 10 and 100, 3 days gives 30 coins, while 12 days gives 120,
			// which is capped to 100.
			if ((difference.Days * _DailyBonusCoinsMul) > _MaxDailyBonusCoins) {
				_TotalBonusCoins = _MaxDailyBonusCoins;
			} else {
				_TotalBonusCoins = difference.Days * _DailyBonusCoinsMul;
			}
		}
	}
	
	void DailyBonusGift ()
	{
		Debug.Log ("Enjoy Gift");
		
		_BonusCoins = true;
	}
	
	public void SaveTime ()
	{
		if (PlayerPrefs.GetInt ("BonusClaimed") != 1) {
			string stringDate = Convert.ToString (newDate, CultureInfo.InvariantCulture);
		
			PlayerPrefs.SetString ("PlayDate", stringDate);
		}
	}
	
	/// <summary>
	/// After a zero-second wait, saves the time, swaps to the first-time bonus screen and clears
	/// the pending flag.
	/// </summary>
	IEnumerator LoadScreenAtFirstTimeGameLoad ()
	{
		yield return new WaitForSeconds (0.0f);

		m_Instance.SaveTime ();

		GameHandler.instance._MainScreenManager.LoadScreen ("FirstTimeBonusScreen");	
		GameHandler.instance._SubScreen.LoadScreen ("EmptyScreen");

		m_Instance._BonusCoins = false;
	}
}
