/*
 * Counts _Time up from zero toward _TimeInterval seconds and exposes the time left, split into
 * hours, minutes and seconds. Time spent away is added through mTime. InitTime(true) saves a clock
 * stamp and _Time to PlayerPrefs. InitTime(false) reads them back and adds the seconds elapsed
 * since that stamp to mTime. OnApplicationPause alternates between the two calls.
 */
using UnityEngine;

public class DaillyBonusHandlerTest : MonoBehaviour
{
    public static DaillyBonusHandlerTest instance;
    public int _TimeInterval = 100;
    public int _Mul = 60;
    private bool paused;
    
    
    private double mYear;
    private double mMonth;
    private double mDay;
    private double mHours;
    private double mMinutes;
    private double mSeconds;
    private double mPreTime;
    private double mPostTime;
    public float mTime;
    
    
    public int _CoinsValue;
    public float _Time;
    private bool pauseStatus;
    
    public float _CurrentTime;
    public int _CurrentTimeInt;
    
    public int _Hour;
    public int _Minute;
    public int _Second;
    public int _Test = 10000;

    // Use this for initialization
    void Start() 
    {
        instance = this;
        print(System.DateTime.Now.ToBinary());
    }

    // Update is called once per frame
    void Update() 
    {
        _Second = 60 * 60;
        // Splits _Test seconds: 10000 gives 166 whole minutes, so _Hour is 2, _Minute is 46 and
        // _Second is 10000 - 2760 - 7200 = 40.
        _Minute = _Test / 60;
        _Hour = _Minute / 60;
        _Minute = _Minute % 60;
        _Second = _Test - _Minute * 60 - _Hour * 60 * 60;

        if (_Time < _TimeInterval)
        {

            _Time += Time.deltaTime;
            // mTime shifts the count by the time gone while paused; the sum is capped at
            // _TimeInterval before being truncated to whole seconds.
            _CurrentTime = _Time + mTime;
            if(_CurrentTime>_TimeInterval)
            {
            _CurrentTime = _TimeInterval;
            _CurrentTimeInt = (int) _CurrentTime;
            }else
            {
                _CurrentTimeInt = (int)_CurrentTime;
            }
           
        }else
        {
            _Time = _TimeInterval;
        }

        // Remaining whole seconds, split into hours, minutes and seconds at the top of the next
        // frame.
        _Test = _TimeInterval - _CurrentTimeInt;
    }
    
    void OnApplicationPause()
    {
        // Alternates on pauseStatus: the first call restores with InitTime(false), the next saves
        // with InitTime(true), and so on.
        if(!pauseStatus)
        {
            InitTime(false);
            pauseStatus = true;
        }else if(pauseStatus == true)
        {
            InitTime(true);
            pauseStatus = false;
        }
    }
    
    void OnApplicationQuit()
    {
    }

    void InitTime(bool pValue)
    {
        if(pValue == false)
        {
        mYear = System.DateTime.Now.Year - 2015;
        mMonth = System.DateTime.Now.Month;
        mDay = System.DateTime.Now.Day;
        mHours = System.DateTime.Now.Hour;
        mMinutes = System.DateTime.Now.Minute;
        mSeconds = System.DateTime.Now.Second;

        // Approximate seconds stamp with _Mul at 60: every year counts 365 days and every month
        // 30, while 2 h 3 min 4 s add 7200 + 180 + 4 = 7384.
        mPostTime = (mYear * 365 * 24 * _Mul * _Mul) + (mMonth * 30 * 24 * _Mul * _Mul) + (mDay * 24 * _Mul * _Mul) + (mHours * _Mul * _Mul) + (mMinutes * _Mul) + (float)mSeconds;
        // Adds the seconds between the saved "TimeData" stamp and now.
        double.TryParse(PlayerPrefs.GetString("TimeData"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double lSavedTime);
        mTime = mTime + (float)(mPostTime - lSavedTime);
        _Time = PlayerPrefs.GetFloat("Time");
        print(mTime);
        print("false");
        }else if(pValue == true)
        {
        mYear = System.DateTime.Now.Year - 2015;
        mMonth = System.DateTime.Now.Month;
        mDay = System.DateTime.Now.Day;
        mHours = System.DateTime.Now.Hour;
        mMinutes = System.DateTime.Now.Minute;
        mSeconds = System.DateTime.Now.Second;

        mPreTime = (mYear * 365 * 24 * _Mul * _Mul) + (mMonth * 30 * 24 * _Mul * _Mul) + (mDay * 24 * _Mul * _Mul) + (mHours * _Mul * _Mul) + (mMinutes * _Mul) + (float)mSeconds;
        PlayerPrefs.SetString("TimeData", mPreTime.ToString(System.Globalization.CultureInfo.InvariantCulture));
        PlayerPrefs.SetFloat("Time", _Time);
        print("true");
        }
    }
}
