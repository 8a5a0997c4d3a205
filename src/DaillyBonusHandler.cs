/*
 * Awards a daily coin bonus tracked in PlayerPrefs. When the "Bonus" flag is 0, Start compares an
 * hour count for now with the saved "TimeData". After more than 24 hours it computes the coins,
 * sets the flag and opens the bonus screen a second later. When the flag is set, Start saves the
 * current count and clears the flag instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DaillyBonusHandler : MonoBehaviour
{
	
	public static DaillyBonusHandler instance;	
	private bool paused = false;
	
	float mYear;
	
	float mMonth;
	
	float mDay;
	
	float mHours;
	
	float mPreTime;
	
	float mTime;
	
	public int _CoinsValue;
	
	public int _MaxCoinValue=100;
	
	// Use this for initialization
	void Start ()
	{
		instance = this;	
		mYear = System.DateTime.Today.Year;
		mMonth = System.DateTime.Today.Month;
		mDay = System.DateTime.Today.Day;
		mHours = System.DateTime.Now.Hour;
		
		if (PlayerPrefs.GetInt ("Bonus") == 0) {
			
			// Hours are approximated with 30-day months and 365-day years.
			mTime = mHours + mDay * 24 + mMonth * 30 * 24 + mYear * 365 * 24;
			mPreTime = PlayerPrefs.GetFloat ("TimeData");
			if (mTime - mPreTime > 24) {
				StartCoroutine (DailyBonusPage ());
				// Ten coins per full day: 50 hours gives 10 * 50 / 24 = 20, capped at
				// _MaxCoinValue.
				_CoinsValue = (10 * (int)(mTime - mPreTime) / 24);
				if (_CoinsValue > _MaxCoinValue)
					_CoinsValue = _MaxCoinValue;
				print (_CoinsValue);
				PlayerPrefs.SetInt ("Bonus", 1);
			}
		} else {
			mPreTime = mHours + mDay * 24 + mMonth * 30 * 24 + mYear * 365 * 24;
			PlayerPrefs.SetFloat ("TimeData", mPreTime);
			PlayerPrefs.SetInt ("Bonus", 0);
		}
	}
	void OnApplicationPause (bool pauseStatus)
	{
		paused = pauseStatus;
	}
	
	void OnApplicationQuit ()
	{
	}
	
	IEnumerator DailyBonusPage ()
	{
		yield return new WaitForSeconds (1f);
		GameHandler.instance._MainScreenManager.LoadScreen ("DailyBonusScreen");
		GameHandler.instance._SubScreen.LoadScreen ("EmptyScreen");
		
	}
}
