/*
 * Simulates 99 races of eight horses to see how often each wins, showing values in GUIText rows.
 * Until _TotalGameTime reaches _TimeInterval, Update shows the edit strings as odds and calls
 * SaveData, which, once _Gamestart is Start, advances the timer, rolls 30 random speeds per horse
 * per race and adds them to each race's distance. After that, Update copies and sorts distances,
 * DataShowInRow hands out places 8 down to 1, and CheckHowManyWon tallies first places into _Won.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class TestingProbability : MonoBehaviour {
	#region 
	public string[] stringToEdit;
	public string _mul;
	#endregion

	#region  Varibles
	public Gamestart _Gamestart;
	public enum Gamestart
	{
		NO,
		Start
	}
	[SerializeField]
	private float _TimeInterval = 2;
	[SerializeField]
	private GUIText[] _TotalOds;
	[SerializeField]
	private GUIText[] _TotalOdsByArrange;
	[SerializeField]
	private int _MinSpeed = 50;
	[SerializeField]
	private int _MaxSpeed = 60;
	public int[] SaveValue;
	[SerializeField]
	private GUIText[] _SpeedText;
	private float _TotalGameTime;
	string PositionString = "Position";
	[SerializeField]
	private HorseSpeed[] _HorseSpeed;
	[SerializeField]
	private Result[] _result;
	public int[] _Won;
	int Total = 0;
	[SerializeField]
	private GUIText[] _WonText;
	float mf_MUl = 0;
	float m_ForTesting;
	bool selectValue = false;
	bool m_Selected = false;
	public HorseTextValue[] _HorseTextValue;
	private int mf_OdsIncresValue = 0;
	#endregion
	// Use this for initialization
	void Start () {
		// Binds label j of race i to the scene object "Position<i>/<j>", so "Position3/5" goes to
		// _result[2]._HorseResult[4]; the last _result entry receives no labels, and a missing
		// object makes GetComponent throw NullReferenceException.
		for (int i = 1; i < _result.Length; i++) {
			string Num =  i.ToString();
			for (int j = 1; j < 9; j++) {
				string NumP =  j.ToString();
				_result[i-1]._HorseResult[j-1] = GameObject.Find(PositionString + Num + "/" + NumP).GetComponent<GUIText>();
			}
		}

		// Shares the "First" key with Probability; on first run only the flag is set and inspector
		// values stay.
		if(PlayerPrefs.GetInt("First") == 1) {
			for(int i = 0; i < 8; i++) {
				stringToEdit[i] = PlayerPrefs.GetString("StringData" + i);
			}
			_mul = PlayerPrefs.GetString("Mul");
		} else {
			PlayerPrefs.SetInt("First",1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(_TotalGameTime >= _TimeInterval) {

			for(int k = 0; k < 8; k++) {
				// This copies races 0 to _result.Length - 2 while the sort below always covers
				// 0–98, so 100 entries make both ranges match.
				for (int i = 0; i < _result.Length - 1; i++) {
					_result[i]._TotalDistanceArrange[k] = _result[i]._TotalDistance[k];
				}
			}
			for(int j = 0; j < 99; j++) {
				// Ascending sort puts the shortest distance first, which DataShowInRow gives place
				// 8.
				Array.Sort(_result[j]._TotalDistanceArrange); 
				DataShowInRow(j);
			}
			CheckHowManyWon();
			for(int j = 0; j < 8; j++) {
				_WonText[j].text = _Won[j].ToString();
			}
		} else {
			for(int i = 0; i < 8; i++) {
				_TotalOds[i].text = stringToEdit[i];
			}
			SaveData();
		}
	}
	void SaveData() {
		
		if(_Gamestart == Gamestart.Start) {
			_TotalGameTime += Time.deltaTime;
			for(int i = 0; i < _TotalOds.Length; i++) {
				// int.Parse throws FormatException when an odds text is not a whole number.
				SaveValue[i] = int.Parse(_TotalOds[i].text);
			}
			// After sorting, SaveValue[7] is the largest of the eight values.
			Array.Sort(SaveValue);
			for (int i = 0; i < 99; i++) {
				for(int j = 0; j < 30; j++) {
					for(int k = 0; k < _TotalOds.Length; k++) {
						// Shows largest minus own value plus mf_OdsIncresValue: values 3 and 9
						// display 6 and 0.
						_TotalOdsByArrange[k].text = (SaveValue[7] - int.Parse(_TotalOds[k].text) + mf_OdsIncresValue).ToString();
						// Integer Random.Range excludes the maximum, so default speeds run 50 to
						// 59.
						_result[i]._HorseSpeed[j]._Speed[k] = UnityEngine.Random.Range(_MinSpeed,_MaxSpeed);
						_result[i]._HorseSpeed[j]._OldSpeed[k] = _result[i]._HorseSpeed[j]._Speed[k];
						_HorseSpeed[j]._HorseText[k].text = _result[i]._HorseSpeed[j]._Speed[k].ToString();
					}
					selectValue = true;
				}
			}

			// Runs every frame before the interval ends, so each race's distances keep growing by
			// all 30 speeds per horse until then.
			for(int k = 0; k < 8; k++) {
				for(int j = 0; j < 30; j++) {
					if(_Gamestart == Gamestart.Start){
						for(int l = 0; l <= 98; l++) {
							_result[l]._TotalDistance[k] += _result[l]._HorseSpeed[j]._Speed[k];
						}
						m_ForTesting = Time.timeSinceLevelLoad;
					}
				}
			}
		}
	}
	/// <summary>
	/// Matches each sorted distance to the first horse with that distance and gives it the current
	/// x, so the longest distance ends with place 1; j = 8 ends the inner search. Since x is never
	/// reset, only the first call per race assigns places.
	/// </summary>
	void DataShowInRow(int pValue) {
		for(int i = 0; i < 8; i++) {
			for(int j = 0; j < 8; j ++) {
				if(_result[pValue]._TotalDistanceArrange[i] == _result[pValue]._TotalDistance[j] && _result[pValue].x != 0) {
					_result[pValue]._Position[j] = _result[pValue].x;
					_result[pValue]._HorseResult[j].text = _result[pValue].x.ToString();
					_result[pValue].x--;
					j=8;
				}
			}
		}
	}
	void CheckHowManyWon() {
		for(int i = 0; i < 99; i++) {
			for(int j = 0; j < 8; j++) {
				// Total caps the tally at 99 across all calls, so repeated frames add nothing once
				// 99 first places are counted.
				if(_result[i]._Position[j] == 1 && Total < 99) {
					_Won[j] = _Won[j] + 1;
					Total++;
				}
			}
		}
	}
	/// <summary>
	/// Resets the row's 30 slots to 100, the empty marker, then marks pValue distinct random
	/// columns green; a repeated draw decrements i to retry.
	/// </summary>
	void CheckRandomValueSelect(int pValue, int pRowNum) {
		for(int i = 0; i < 30; i++) {
			_HorseTextValue[pRowNum]._Number[i] = 100;
			_HorseSpeed[i]._HorseText[pRowNum].color = Color.white;
		}
		for(int i = 0; i < pValue; i++) {
			int k =  UnityEngine.Random.Range(0,30);
			for(int j = 0; j < pValue; j++) {
				if(k == _HorseTextValue[pRowNum]._Number[j]) {
					i--;
					j = pValue;
				} 
			}
			_HorseTextValue[pRowNum]._Number[i] = k;
			_HorseSpeed[k]._HorseText[pRowNum].color = Color.green;
		}
	}
	void IncreseValue(int pValue, int pRowNum) {
		for(int i = 0; i < 8; i++) {
			for(int j = 0; j< 30; j++) {
				// Increments by one each displayed speed whose column index is stored for that
				// row.
				if(_HorseTextValue[i]._Number[j] != 100) {
					_HorseSpeed[_HorseTextValue[i]._Number[j]]._HorseText[i].text = (int.Parse(_HorseSpeed[_HorseTextValue[i]._Number[j]]._HorseText[i].text) + 1).ToString();
				}
			}
		}
	}
}
