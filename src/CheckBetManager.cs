/*
 * Runs a countdown of _TimeInterval seconds that carries across sessions. It uses PlayerPrefs and
 * also counts the time the app was closed. mTime adds up stored time, real time since startup
 * minus the mSaveTime offset, and the gap since quit. _CurrentTimeInt is that total clamped to the
 * interval. _Test holds the seconds left, which the next Update splits into hours, minutes and
 * seconds. UpdateCoins adds 25 coins and restarts the count from zero.
 */
using UnityEngine;

public class CheckBetManager : MonoBehaviour {

	public static CheckBetManager instance;

	public float mTime;
	
	public float _Time;

	public float _CurrentTime;

	[SerializeField] private float _TimeIntervalForGameResult = 120f;

	public int _CurrentTimeInt;

	public int _Hour;
	public int _Minute;
	public int _Second;
	
	public int _TimeInterval = 100;

	public int _Test = 10000;
	
	private float mStoredTime;
	
	private float mSaveTime;
	
	private float mElapsedTime;

	public bool _CoinsPage;

	private float GameQuitTime;

	private int mMul = 1;
	private float mMinValue = 5f;

	private bool mPause;

	private bool mGameQuit;

	private int mMiniteMul = 60;
	private int mHourMul = 3600;
	private int mDayMul = 86400;

	// Use this for initialization
	void Start () 
	{
		instance = this;

		mStoredTime = PlayerPrefs.GetFloat("TimeDataNew");
		
		mSaveTime = 0f;

		// On the very first run the timer starts out full.
		if(PlayerPrefs.GetInt("FirstCoinLoad") == 0)
		{
			PlayerPrefs.SetInt("FirstCoinLoad", 1);
			mTime = _TimeInterval;
			_CurrentTime = _TimeInterval;
			_CurrentTimeInt = (int)_CurrentTime;
		}

		if(!mGameQuit)
		{
			// If the stored value is missing or can't be parsed, lQuitTicks becomes 0. The gap is
			// then measured from year 1, which fills the timer at once.
			long.TryParse(PlayerPrefs.GetString("TimeAtQuitTime"), out long lQuitTicks);
			GameQuitTime = Mathf.Abs ((float)(System.DateTime.Now - new System.DateTime(lQuitTicks)).TotalSeconds);
		}
		else
		{
			GameQuitTime = 0; 
		}

		print("Start" + System.DateTime.Now.ToBinary());
	}

	// Update is called once per frame
	void Update () 
	{ 
		_Second = mHourMul;
		// Example: _Test 3725 gives 62 minutes in total, so hour 1, minute 2, second 3725 - 120 -
		// 3600 = 5.
		_Minute = _Test/mMiniteMul;
		_Hour = _Minute/mMiniteMul;
		_Minute = _Minute%mMiniteMul;
		_Second = _Test - _Minute * mMiniteMul - _Hour * mHourMul;

		// Once mTime reaches the interval it stays there until UpdateCoins sets it back to 0.
		if(mTime < _TimeInterval)
		{
			// Example: stored 30, realtime 50, mSaveTime 40 and quit gap 5 give 45.
			mTime = mStoredTime + Time.realtimeSinceStartup - mSaveTime + GameQuitTime;

			_CurrentTime = mTime;

			if(_CurrentTime > _TimeInterval)
			{
				_CurrentTime = _TimeInterval;
				_CurrentTimeInt = (int)_CurrentTime;
			}

			else
			{
				_CurrentTimeInt = (int)_CurrentTime;
			}
		}

		else
		{
			mTime = _TimeInterval;
		}

		// Example: an interval of 100 with 45 counted leaves 55 seconds.
		_Test = _TimeInterval - _CurrentTimeInt;

		// This is the same sum as mTime but without the quit gap. UpdateCoins adds it to mSaveTime
		// so that mTime restarts at about zero.
		mElapsedTime = mStoredTime + Time.realtimeSinceStartup - mSaveTime;
	}

	void OnApplicationQuit()
	{
		print ("Quit");

		PlayerPrefs.SetFloat("TimeDataNew",mTime);

		GameQuitTime = (System.DateTime.Now.Day*mDayMul + System.DateTime.Now.Hour * mHourMul + System.DateTime.Now.Minute * mMiniteMul + System.DateTime.Now.Second);
		PlayerPrefs.SetString("TimeAtQuitTime", System.DateTime.Now.Ticks.ToString());
		mGameQuit = true;
	}

	void OnApplicationPause()
	{
		print ("pause");

		// Values of 5 seconds or less are not saved on pause.
		if (mTime > mMinValue) 
		{
			PlayerPrefs.SetFloat ("TimeDataNew", mTime);
		}

		// mPause flips on every call, so the quit timestamp is written on every second call.
		if(mPause)
		{
			GameQuitTime = (System.DateTime.Now.Day*mDayMul + System.DateTime.Now.Hour * mHourMul + System.DateTime.Now.Minute * mMiniteMul + System.DateTime.Now.Second);
			PlayerPrefs.SetString("TimeAtQuitTime", System.DateTime.Now.Ticks.ToString());
			mGameQuit = true;
		}

		mPause = !mPause;
	}

	public void UpdateCoins()
	{
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 25);
		PlayerPrefs.SetFloat ("SaveTime", mTime);

		// mSaveTime now equals stored time plus realtime at this moment, so the next mTime equals
		// only the real time that passes from here on.
		mSaveTime = mSaveTime + mElapsedTime;
		mTime = 0;
		GameQuitTime = 0;
	}

	public void TimeSaveAtGameStart()
	{
		PlayerPrefs.SetFloat ("TimeAtsaveBetTime", 100);
	}

	public void TestGameResultAfterSomeTimes()
	{

	}
}
