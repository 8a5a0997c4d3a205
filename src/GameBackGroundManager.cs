/*
 * Tracks a timed race whose start moment is saved in PlayerPrefs, so the timing carries over app
 * restarts. RaceStartTime stamps the start and sets the result popup flag. Start and GameLoadStart
 * compare the saved start with the current time to decide whether the race is still inside
 * _TotalRaceTime. Update recomputes the remaining seconds each frame while mb_Load is set or the
 * state is Running. ShowTimeCountDown is the only writer of mb_Load.
 */
using UnityEngine;

using System;
using System.Globalization;

public class GameBackGroundManager : MonoBehaviour
{
	public enum HorseRunningState
	{
		None,
		Running
	}

	public  static GameBackGroundManager mi_Instance;

	DateTime md_RaceStartTime;
	DateTime md_RaceEndTime;

	DateTime md_GameLoadTime;

	DateTime oldDate;

	TimeSpan difference;

	bool mb_Load = false;

	/// <summary>
	/// Race length in seconds, compared against the time elapsed since the saved start.
	/// </summary>
	public int _TotalRaceTime = 120;
	public int _TotalRestTime;
	public int _CoinsForShowResult = 5;

	public HorseRunningState _eHorseRunningState;

	public bool _GameRunningState = false;

	void Start ()
	{
		mi_Instance = this;

		md_GameLoadTime = DateTime.Now;

		string stringDraw = PlayerPrefs.GetString ("RaceStartTime");

		if (stringDraw != string.Empty) {	
			
			md_RaceStartTime = Convert.ToDateTime (stringDraw, CultureInfo.InvariantCulture);
			
			difference = md_GameLoadTime.Subtract (md_RaceStartTime);
			
			// && binds tighter than ||, so the state becomes Running either inside the race window
			// or whenever the popup flag is not 1.
			if ((difference.TotalSeconds < _TotalRaceTime) && (difference.Hours == 0) || (PlayerPrefs.GetInt ("RaceComplitedPopUP") != 1)) {
				_eHorseRunningState = HorseRunningState.Running;
			}
		}
	}

	public void RaceStartTime ()
	{
		md_RaceStartTime = DateTime.Now;

		string stringDraw = Convert.ToString (md_RaceStartTime, CultureInfo.InvariantCulture);
		
		PlayerPrefs.SetString ("RaceStartTime", stringDraw);

		_eHorseRunningState = HorseRunningState.Running;

		PlayerPrefs.SetInt ("RaceComplitedPopUP", 1);
	}


	//Call this function when game open and show proper things accordingly
	public bool GameLoadStart ()
	{
		md_GameLoadTime = DateTime.Now;

		// FirstRace reads 0 when unset, so the method returns true before any saved start time is
		// parsed.
		if (PlayerPrefs.GetInt ("FirstRace") == 0) {
			return true;
		}

		//Load Race Start time

		string stringDraw = PlayerPrefs.GetString ("RaceStartTime");


		md_RaceStartTime = Convert.ToDateTime (stringDraw, CultureInfo.InvariantCulture);
		
		difference = md_GameLoadTime.Subtract (md_RaceStartTime);

		// Any elapsed time at or past the race length, or over an hour, clears the countdown and
		// returns true.
		if (difference.TotalSeconds >= _TotalRaceTime || difference.Hours > 0) {
			ShowTimeCountDown (false);

			return true;		
		} else {

			// Inside the race window, false comes back only when the popup flag is 1.
			if (PlayerPrefs.GetInt ("RaceComplitedPopUP") == 1) {

				return false;
		
			} else {
				return true;
			}
		}
	}

	void Update ()
	{
		if (mb_Load && PlayerPrefs.GetInt("RaceComplitedPopUP") == 1) {

			md_GameLoadTime = DateTime.Now;
			
			string stringDraw = PlayerPrefs.GetString ("RaceStartTime");

			md_RaceStartTime = Convert.ToDateTime (stringDraw, CultureInfo.InvariantCulture);

			difference = md_GameLoadTime.Subtract (md_RaceStartTime);

			// Remaining seconds come from the literal 120 minus the Minutes and Seconds parts; for
			// example, 1 min 30 s elapsed gives 120 - 30 - 60 = 30.
			_TotalRestTime = 120 - difference.Seconds - (difference.Minutes * 60);

			if (!_GameRunningState) {
				// && binds first, so the Hours test counts only when the state is None, while
				// TotalSeconds at or past the race length is enough on its own.
				if (difference.TotalSeconds >= _TotalRaceTime || difference.Hours > 0 && _eHorseRunningState == HorseRunningState.None) {
					Debug.Log ("Race Complited");
				} else {
					ShowTimeCountDown (true);
				}
			}
		} else if (_eHorseRunningState == HorseRunningState.Running) {

			md_GameLoadTime = DateTime.Now;
			
			string stringDraw = PlayerPrefs.GetString ("RaceStartTime");
			
			md_RaceStartTime = Convert.ToDateTime (stringDraw, CultureInfo.InvariantCulture);
			
			difference = md_GameLoadTime.Subtract (md_RaceStartTime);
			
			_TotalRestTime = 120 - difference.Seconds - (difference.Minutes * 60);

			if (difference.TotalSeconds < _TotalRaceTime && difference.Hours == 0) {
				ShowTimeCountDown (true);
			}
		}
	}

	void ShowTimeCountDown (bool pValue)
	{
		mb_Load = pValue;
	}

	public void PayAndCheckResult ()
	{
		// Only the shortfall case does anything: it logs when BankBalance is below
		// _CoinsForShowResult.
		if (PlayerPrefs.GetInt ("BankBalance") >= _CoinsForShowResult) {
		} else {
			Debug.Log ("No More Coins");
		}
	}
}
