/*
 * Keeps four repeating race countdowns that survive scene loads and switch the online start
 * screens. Start and OnApplicationPause seed each timer from the device clock. Update counts them
 * down every frame, wraps them at the race interval and ranks them into _TrackPosition. In online
 * mode, GameStartPopUp watches the timer picked by OnlineGameHandler._GameLevelMode and changes
 * screens near zero. The arrays are indexed 0 to 3 and never resized, so each must hold at least
 * four entries from the inspector.
 */
using UnityEngine;
using System;
using TorlaDex.Extension;
public class HorseDataOnlineManager : MonoBehaviour 
{
	public TrackData[] _TrackData;
	public static HorseDataOnlineManager instance;
	/// <summary>
	/// Records which pre-start screen has been shown, so the ten-second notice in GameStartPopUp is
	/// raised once instead of on every frame.
	/// </summary>
	public enum GameTimeScreen
	{
		Normal,
		GameStart60MinBeforeStates,
		GameStart10MinBeforeStates
	}

	public System.Collections.Generic.List< HorseAtrributes> _SelectedHorse;

	[SerializeField]
	public DateTime currentTime;
	[SerializeField]
	public DateTime GameStartTime;
	[SerializeField]
	public DateTime GameTimeTest;
	public int[] currentTimeInMin;
	public int[] GameStartTimeInMin;
	public int[] _GameStartTimeInterval;
	/// <summary>
	/// Length of one race cycle in minutes; multiplied by _TimeMul it gives the wrap length, 12 *
	/// 60 = 720 seconds by default.
	/// </summary>
	[SerializeField]
	int _RaceStartInterval = 12;
	
	/// <summary>
	/// Serves both as seconds per minute and as minutes per hour when clock time is turned into
	/// seconds.
	/// </summary>
	public int _TimeMul = 60;
	/// <summary>
	/// The clock seconds are subtracted from this base; 1000000 exceeds the 86399 seconds in a day,
	/// so the modulo below always sees a positive value and yields 0 to 719.
	/// </summary>
	public int _ErrorCorrectionValue = 1000000;
	public long mServerTime1;
	public long mServerTime2;
	public long mServerTime3;
	public long mServerTime4;
	public long mServerTime5;
	public long mServerTime6;
	/// <summary>
	/// Seconds left on each countdown, kept as floats so Update can subtract Time.deltaTime.
	/// </summary>
	public float[] _Time;
	public int[] _TimeOnDevice;
	public int[] _TimeMin;
	public int[] _TimeSec;
	public int[] _TimeSorted;
	/// <summary>
	/// Each timer's rank among the four by seconds left, with 0 the soonest.
	/// </summary>
	public int[] _TrackPosition;

	public bool _LoadScreen;
	int mTest = 11;
	public GameTimeScreen _GameTimeScreen;

	public int _TotalOnlineCoins;
	bool mLoad;
	bool mTestLoad;
	public bool _DontDestroyOnLoad;

	int mCount = 0;

	 /// <summary>
	 /// Persists across scene loads and publishes instance in Awake, so other scripts can use it
	 /// from their own Start.
	 /// </summary>
	 void Awake ()
	{
		DontDestroyOnLoad(transform.gameObject);
		instance = this;
	}
	void Start () 
	{

		currentTime = DateTime.Now;
		GameStartTime = DateTime.Now;
		
		// Minutes since the start of the month. GameStartTime is read a moment after currentTime,
		// so the intervals come out as 3, 6, 9 and 12 minutes unless the minute rolls over between
		// the reads.
		currentTimeInMin[0] = ( currentTime.Day * 24 * 60) + (currentTime.Hour  * 60) + currentTime.Minute;
		for(int i = 0; i < 4; i++)
		{
			GameStartTimeInMin[i] = ( GameStartTime.Day * 24 * 60) + (GameStartTime.Hour * 60) + GameStartTime.Minute  + (3 * (i + 1));
			_GameStartTimeInterval[i] = GameStartTimeInMin[i] - currentTimeInMin[0];
		}
		
		// Every timer starts from one clock reading, shifted by 0, 3, 6 and 9 minutes. At 10:00:00
		// the day has 36000 seconds, giving 964000, 964180, 964360 and 964540.
		mServerTime1 = _ErrorCorrectionValue - ((DateTime.Now.Hour*_TimeMul * _TimeMul) + (DateTime.Now.Minute*_TimeMul) + 
		                                        DateTime.Now.Second);
		mServerTime2 = _ErrorCorrectionValue - ((DateTime.Now.Hour*_TimeMul * _TimeMul) + (DateTime.Now.Minute*_TimeMul) + 
		                                        DateTime.Now.Second) + 3 * _TimeMul;
		mServerTime3 = _ErrorCorrectionValue - ((DateTime.Now.Hour*_TimeMul * _TimeMul) + (DateTime.Now.Minute*_TimeMul) + 
		                                        DateTime.Now.Second) + 6 * _TimeMul;
		mServerTime4 = _ErrorCorrectionValue - ((DateTime.Now.Hour*_TimeMul * _TimeMul) + (DateTime.Now.Minute*_TimeMul) + 
		                                        DateTime.Now.Second) + 9 * _TimeMul;
		
		Debug.Log(mServerTime1);
		

		// Reduces each value to the 720-second cycle; the 10:00:00 example gives 640, 100, 280 and
		// 460, so the first race is 10 min 40 s away.
		_Time[0] = (int)mServerTime1 % (_RaceStartInterval * _TimeMul);
		_Time[1] = (int)mServerTime2 % (_RaceStartInterval * _TimeMul);
		_Time[2] = (int)mServerTime3 % (_RaceStartInterval * _TimeMul);
		_Time[3] = (int)mServerTime4 % (_RaceStartInterval * _TimeMul);


		for(int i = 0; i < 4; i++)
		{
			_TimeMin[i] = (int)_Time[i] / 60;
			_TimeSec[i] = (int)_Time[i] % 60;
			_TimeSorted[i] = (int)_Time[i] / 60;
			Array.Sort(_TimeSorted);
		}
		print (_TimeOnDevice);

	}


	/// <summary>
	/// Logs the saved bets and counts calls, then re-seeds every countdown exactly as Start does.
	/// </summary>
	void OnApplicationPause()
	{
		ReadDataFromBets();

		mCount ++;

		print ("mCount" + mCount);
		// On the fourth call the object is destroyed; Unity defers destruction to the end of the
		// frame, so the recalculation below still runs.
		if(mCount == 4)
		{
			Destroy(gameObject);
		}

		currentTime = DateTime.Now;
		GameStartTime = DateTime.Now;
		
		currentTimeInMin[0] = ( currentTime.Day * 24 * 60) + (currentTime.Hour  * 60) + currentTime.Minute;
		for(int i = 0; i < 4; i++)
		{
			GameStartTimeInMin[i] = ( GameStartTime.Day * 24 * 60) + (GameStartTime.Hour * 60) + GameStartTime.Minute  + (3 * (i + 1));
			_GameStartTimeInterval[i] = GameStartTimeInMin[i] - currentTimeInMin[0];
		}
		
		mServerTime1 = _ErrorCorrectionValue - ((DateTime.Now.Hour*_TimeMul * _TimeMul) + (DateTime.Now.Minute*_TimeMul) + 
		                                        DateTime.Now.Second);
		mServerTime2 = _ErrorCorrectionValue - ((DateTime.Now.Hour*_TimeMul * _TimeMul) + (DateTime.Now.Minute*_TimeMul) + 
		                                        DateTime.Now.Second) + 3 * _TimeMul;
		mServerTime3 = _ErrorCorrectionValue - ((DateTime.Now.Hour*_TimeMul * _TimeMul) + (DateTime.Now.Minute*_TimeMul) + 
		                                        DateTime.Now.Second) + 6 * _TimeMul;
		mServerTime4 = _ErrorCorrectionValue - ((DateTime.Now.Hour*_TimeMul * _TimeMul) + (DateTime.Now.Minute*_TimeMul) + 
		                                        DateTime.Now.Second) + 9 * _TimeMul;
		
		Debug.Log(mServerTime1);
		
		
		_Time[0] = (int)mServerTime1 % (_RaceStartInterval * _TimeMul);
		_Time[1] = (int)mServerTime2 % (_RaceStartInterval * _TimeMul);
		_Time[2] = (int)mServerTime3 % (_RaceStartInterval * _TimeMul);
		_Time[3] = (int)mServerTime4 % (_RaceStartInterval * _TimeMul);
		


		for(int i = 0; i < 4; i++)
		{
			_TimeMin[i] = (int)_Time[i] / 60;
			_TimeSec[i] = (int)_Time[i] % 60;
			_TimeSorted[i] = (int)_Time[i] / 60;
			Array.Sort(_TimeSorted);
		}

	}


	void Update()
	{
		// Only the screen switching depends on online mode; the countdowns below run in both
		// modes.
		if ( OnlineGameHandler._eGameStateMode == OnlineGameHandler.GameStateMode.Online)
		{
			GameStartPopUp();
		}



		// This loop covers every entry in _Time, while the ranking loop below assumes exactly
		// four.
		for(int i = 0; i < _Time.Length; i++)
		{
			_Time[i] -= Time.deltaTime;
			_TimeMin[i] = (int)_Time[i] / 60;
			_TimeSec[i] = (int)_Time[i] % 60;
			_TimeSorted[i] = (int)_Time[i];
			// A timer that reaches zero restarts at a full cycle of 60 * 12 = 720 seconds, so the
			// races keep repeating.
			if(_Time[i] <= 0)
			{
				_Time[i] = 60 * _RaceStartInterval;
			}
			_TimeOnDevice[i] = (int)_Time[i];
		}
		
		// Ranks each timer by finding its whole-second value in the sorted copy. With 640, 100,
		// 280 and 460 the sorted order is 100, 280, 460, 640, so _TrackPosition becomes 3, 0, 1,
		// 2. When two timers tie, both take the later slot.
		Array.Sort(_TimeSorted);
		int l = 0;
		for(int i = 0; i < 4; i ++)
		{
			for(int j = 0; j < 4; j ++)
			{
				if((int)_Time[i] == _TimeSorted[j])
				{
					_TrackPosition[l] = j;
				}
			}
			l++;
		}

	}
	/// <summary>
	/// Cases 1 to 4 watch timers 0 to 3, and any other _GameLevelMode does nothing. Within one
	/// second of zero it loads screens on every frame until GameHandler reports GameStart or the
	/// timer wraps. Players with bets get the three-count countdown; players without bets go back
	/// to the main menu and track selection.
	/// </summary>
	void GameStartPopUp()
	{

		switch( OnlineGameHandler._GameLevelMode)
		{

		case 1:
			if(_Time[0] <= 1 && GameHandler.instance._GameState != GameHandler.GameState.GameStart )
		{
			if(BetManager.instance._PlayerBets.Count > 0)
			{
				GameHandler.instance._MainScreenManager.LoadScreen("3CountDown");
				GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");				
			}
			else
			{
				GameHandler.instance._MainScreenManager.LoadScreen("MainMenu");
				GameHandler.instance._SubScreen.LoadScreen("TrackSelectionScreen");
				
			}

		}
		else
		{
			// Between one and ten seconds, players with bets get input locked and a start notice.
			// Changing _GameTimeScreen stops repeats until something resets it.
			if(_Time[0] <= 10)
			{
				if(_GameTimeScreen == GameTimeScreen.Normal || _GameTimeScreen == GameTimeScreen.GameStart60MinBeforeStates)
				{
					if(GameHandler.instance._GameState != GameHandler.GameState.GameStart)
					{
						if(BetManager.instance._PlayerBets.Count > 0)
						{
							GameHandler.instance._MainScreenManager.DisableInput();
							GameHandler.instance._SubScreen.LoadScreen("OnlineGame10SecStartInformation");
							_GameTimeScreen = GameTimeScreen.GameStart10MinBeforeStates;
						}
						
					}
				}
				
			}

		}
			break;

		// Same logic as case 1, applied to the second timer; cases 3 and 4 repeat it for the third
		// and fourth.
		case 2:
			if(_Time[1] <= 1 && GameHandler.instance._GameState != GameHandler.GameState.GameStart )
			{
				if(BetManager.instance._PlayerBets.Count > 0)
				{
					GameHandler.instance._MainScreenManager.LoadScreen("3CountDown");
					GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");				
				}
				else
				{
					GameHandler.instance._MainScreenManager.LoadScreen("MainMenu");
					GameHandler.instance._SubScreen.LoadScreen("TrackSelectionScreen");
					
				}
				
			}
			else
			{
				if(_Time[1] <= 10)
				{
					if(_GameTimeScreen == GameTimeScreen.Normal || _GameTimeScreen == GameTimeScreen.GameStart60MinBeforeStates)
					{
						if(GameHandler.instance._GameState != GameHandler.GameState.GameStart)
						{
							if(BetManager.instance._PlayerBets.Count > 0)
							{
								GameHandler.instance._MainScreenManager.DisableInput();
								GameHandler.instance._SubScreen.LoadScreen("OnlineGame10SecStartInformation");
								_GameTimeScreen = GameTimeScreen.GameStart10MinBeforeStates;
							}
							
						}
					}
					
				}
				
			}
			break;

		case 3:
			
			if(_Time[2] <= 1 && GameHandler.instance._GameState != GameHandler.GameState.GameStart )
			{
				if(BetManager.instance._PlayerBets.Count > 0)
				{
					GameHandler.instance._MainScreenManager.LoadScreen("3CountDown");
					GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");				
				}
				else
				{
					GameHandler.instance._MainScreenManager.LoadScreen("MainMenu");
					GameHandler.instance._SubScreen.LoadScreen("TrackSelectionScreen");
					
				}
				
			}
			else
			{
				if(_Time[2] <= 10)
				{
					if(_GameTimeScreen == GameTimeScreen.Normal || _GameTimeScreen == GameTimeScreen.GameStart60MinBeforeStates)
					{
						if(GameHandler.instance._GameState != GameHandler.GameState.GameStart)
						{
							if(BetManager.instance._PlayerBets.Count > 0)
							{
								GameHandler.instance._MainScreenManager.DisableInput();
								GameHandler.instance._SubScreen.LoadScreen("OnlineGame10SecStartInformation");
								_GameTimeScreen = GameTimeScreen.GameStart10MinBeforeStates;
							}
							
						}
					}
					
				}
				
			}
			break;

		case 4:
			
			if(_Time[3] <= 1 && GameHandler.instance._GameState != GameHandler.GameState.GameStart )
			{
				if(BetManager.instance._PlayerBets.Count > 0)
				{
					GameHandler.instance._MainScreenManager.LoadScreen("3CountDown");
					GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");				
				}
				else
				{
					GameHandler.instance._MainScreenManager.LoadScreen("MainMenu");
					GameHandler.instance._SubScreen.LoadScreen("TrackSelectionScreen");
					
				}
				
			}
			else
			{
				if(_Time[3] <= 10)
				{
					if(_GameTimeScreen == GameTimeScreen.Normal || _GameTimeScreen == GameTimeScreen.GameStart60MinBeforeStates)
					{
						if(GameHandler.instance._GameState != GameHandler.GameState.GameStart)
						{
							if(BetManager.instance._PlayerBets.Count > 0)
							{
								GameHandler.instance._MainScreenManager.DisableInput();
								GameHandler.instance._SubScreen.LoadScreen("OnlineGame10SecStartInformation");
								_GameTimeScreen = GameTimeScreen.GameStart10MinBeforeStates;
							}
							
						}
					}
					
				}
				
			}
			break;

		}

	}

	/// <summary>
	/// Lets another script remove this object, which otherwise persists across scene loads.
	/// </summary>
	public void DestroyObject()
	{
		Destroy(gameObject);
	}

	/// <summary>
	/// Only logs each race count and every horse's name, index, odds and position from the saved
	/// HorseDataResult file; nothing is stored.
	/// </summary>
	void ReadDataFromJsonResult()
	{
		string data =CEditorFileHandler.GetFileData("HorseDataResult", "HorseDataResult");
		JSONObject j = new JSONObject(data);
		JSONObject HorseDataResult  = j.GetField("HorseDataResult");

		foreach(var raceCount in HorseDataResult.list)
		{
			print (raceCount.GetField("RaceCount").n);
			print (raceCount.GetField("HorsePosition").str);
			JSONObject horsePosition = raceCount.GetField("HorsePosition");

			foreach(var position in horsePosition.list)
			{
				
				print (position.GetField("HorseName").str);
				print (position.GetField("Index").n);
				print (position.GetField("Odds").n);
				print (position.GetField("Position").str);
				
			}
		}

	}
	/// <summary>
	/// Logs every saved bet per race. Keys must match the file exactly, including the trailing
	/// space in the BetAmount and Box keys.
	/// </summary>
	void ReadDataFromBets()
	{
		string data =CEditorFileHandler.GetFileData("HorseBets", "HorseBets");
		JSONObject j = new JSONObject(data);
		JSONObject HorseBets  = j.GetField("HorseBets");

		foreach(var raceCount in HorseBets.list)
		{
			print (raceCount.GetField("RaceCount").n);

			JSONObject betTypes = raceCount.GetField("BetTypes");
			foreach(var bet in betTypes.list)
			{
				print (bet.GetField("BetType").str);
				print (bet.GetField("Won").n);
				print (bet.GetField("Loss").n);
				print (bet.GetField("BetAmount ").n);
				print (bet.GetField("Box ").str);

				JSONObject horsePosition = bet.GetField("HorsePosition");
				// Picks are keyed by their order in the list: the first is read from Horse1, the
				// second from Horse2, and so on.
				int pickNumber = 0;
				foreach(var pick in horsePosition.list)
				{
					pickNumber++;
					print (pick.GetField("Horse" + pickNumber).n);
				}

			}
		}

	}
}
