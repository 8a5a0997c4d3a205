/*
 * Picks the winning horse by weighted random choice in which lower odds carry more weight. Init,
 * run from Start, loads odds and saved edit strings, converts each horse's odds to an integer
 * weight, lays the weights end to end as ranges, draws a number over the total and marks the horse
 * whose range holds it. The winner goes to _WonHorse as a 1-based number and to the AIHandler as a
 * zero-based index. The file also declares serializable holders for GUIText rows, speeds and
 * results.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using TorlaDex.Extension;

public class Probability : MonoBehaviour {
	[SerializeField]
	private int _Multipler = 10;
	[SerializeField]
	private int _NoOfRace = 100;
	public AIDetails[] _AIDetails;
	float m_TotalOds = 0;
	int mf_TotalProbability = 0;
	public int RandomValue = 0;
	public Vector2 scrollPosition = Vector2.zero;
	public float vSbarValue = 0;
	public string[] stringToEdit;
	float mf_MUl = 0;
	public AIHandler _AIHandler;
	public static Probability instance;
	public int _WonHorse;
	public bool _ByProbability= false;
	public string longString = "This is a long-ish string";
	// Use this for initialization
	void Start () {
		instance = this;
		Init();
	}

	public void Init () {
		// Once the "First" flag is set, edit strings come from PlayerPrefs and odds are refreshed
		// only in Offline mode; on the first run strings default to "1" and the flag is set. Both
		// branches need at least eight entries in stringToEdit, _AIDetails and _SelectedHorse.
		if(PlayerPrefs.GetInt("First") == 1) {
			for(int i = 0; i < 8; i++) {
				stringToEdit[i] = PlayerPrefs.GetString("StringData" + i);
				switch(OnlineGameHandler._eGameStateMode) {
					case OnlineGameHandler.GameStateMode.Online:
						break;
					case OnlineGameHandler.GameStateMode.Offline:
						_AIDetails[i]._Ods = HorseManager.instance._SelectedHorse[i]._Odds;
						break;
				}
			}
		} else {
			for(int i = 0; i < 8; i++) {
				stringToEdit[i] = "1";
				_AIDetails[i]._Ods = HorseManager.instance._SelectedHorse[i]._Odds;
			}
			PlayerPrefs.SetInt("First",1);
		}
		
		m_TotalOds = 0;
		mf_TotalProbability =  0;
		for (int i = 0; i < _AIDetails.Length; i++) {
			_AIDetails[i]._MinValue = 0;
			_AIDetails[i]._MaxValue = 0;
			_AIDetails[i]._Proba = 0;
			m_TotalOds += _AIDetails[i]._Ods;
		}

		for (int i = 0; i < _AIDetails.Length; i++) {
			// Weight is total odds divided by own odds times _Multipler, truncated: odds 2, 4, 4
			// give total 10 and weights 50, 25, 25.
			_AIDetails[i]._Proba =(int) (m_TotalOds /  _AIDetails[i]._Ods * _Multipler);
		}

		// Ranges are cumulative: with weights 50, 25, 25 the maxima are 50, 75 and 100.
		for (int i = 0; i < _AIDetails.Length; i++) {
			_AIDetails[i]._MinValue = mf_TotalProbability;
			mf_TotalProbability += _AIDetails[i]._Proba;
			_AIDetails[i]._MaxValue = mf_TotalProbability;	
		}

		// Integer Random.Range excludes its upper bound, so the +1 makes the draw 0 to 100; 0–50
		// picks the first horse, 51–75 the second, 76–100 the third.
		RandomValue = UnityEngine.Random.Range(0 , mf_TotalProbability + 1);
		for (int i = 0; i < _AIDetails.Length; i++) {
			if(RandomValue <= _AIDetails[i]._MaxValue) {
				// _Value is not cleared above, so it counts wins across repeated Init calls.
				_AIDetails[i]._Value++;
				_WonHorse = i + 1;
				_AIHandler._MaxAISpeedValue = i;
				break;
			}
		}
		PlayerPrefs.SetInt("TrackNo",OnlineGameHandler._GameLevelMode);
	}
	[System.Serializable]
	public class AIDetails {
		public GameObject _AI;
		public float _Ods;
		public int _Proba;
		public int _MinValue;
		public int _MaxValue;
		public int _Value;
		public GUIText _TotalWonTextText;
	}
}
[System.Serializable]
public class HorseTextValue {
	public GUIText[] _HorseText;
	public int[] _Number;
}
[System.Serializable]
public class HorseSpeed {
	public GUIText[] _HorseText;
	public int[] _Speed;
	public int[] _OldSpeed;
	public int[] _Average;
}
[System.Serializable]
public class Result {
	public GUIText[] _HorseResult;
	public int[] _Position;
	public int[] _TotalDistance;
	public int[] _TotalDistanceArrange;
	/// <summary>
	/// Countdown used by TestingProbability.DataShowInRow: starts at 8 and drops by one with each
	/// place assigned.
	/// </summary>
	public int x = 8;
	public HorseSpeed[] _HorseSpeed;
}
[System.Serializable]
public class ShowData {
	public GUIText[] _ShowText;
}
