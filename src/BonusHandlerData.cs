/*
 * Measures time spent away from the app using a timestamp saved in PlayerPrefs under "TimeData".
 * mPause flips on each OnApplicationPause call. The first call reads the stored time and computes
 * the gap, and the next call writes a fresh timestamp. OnApplicationQuit saves the time as well.
 */
using UnityEngine;

public class BonusHandlerData : MonoBehaviour {

	private bool mPause;
	private string mTime;
	private System.DateTime mPreTime;
	private System.DateTime mPostTime;
	private System.TimeSpan mDateDifference;
	
	public int _TotalTimeInSecond;
	public int _TotalGameTime = 120;
	public int _GameTimeAtQuit;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnApplicationPause()
	{
		if (mPause == false) 
		{
			mTime = PlayerPrefs.GetString ("TimeData");

			print ("mTime " + mTime);

			// A missing key reads as an empty string, which gives a zero gap.
			mPreTime = mTime == "" ? System.DateTime.Now : System.Convert.ToDateTime(mTime, System.Globalization.CultureInfo.InvariantCulture);
			mPostTime = System.DateTime.Now;
			mDateDifference = mPostTime - mPreTime;  

			print("mDateDifference " + (int)mDateDifference.TotalSeconds);

			_TotalTimeInSecond = (int)mDateDifference.TotalSeconds;

			// Example: 100 s away plus 30 s at quit is 130, which reaches 120.
			if(_TotalTimeInSecond + _GameTimeAtQuit >= _TotalGameTime)
			{
				print("GameDataLoad");
			}

			mPause = true;
		} 
		else if(mPause == true)
		{
			PlayerPrefs.SetString("TimeData",System.DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)); 
			mPause = false;
		}
	}

	void OnApplicationQuit()
	{
		PlayerPrefs.SetString("TimeData",System.DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)); 
	}
}
