/*
 * Records finished offline games as BetHistory entries, indexed by a counter kept in PlayerPrefs
 * under "CountOfRecord". Start publishes the component as the static instance and resets that
 * counter to zero, so counting restarts each time the scene runs. GameOverDataSave reads the
 * counter, has DataFromSaveJson fill every earlier entry, fills the entry at the counter from
 * BetManager, HorseManager and HorsePositionManager, then stores the incremented count.
 * _BetHistory is never grown here, so it must already hold an entry for each index used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LiveBetManagerOffline : MonoBehaviour {
	public List<BetHistory> _BetHistory = new List<BetHistory>();
	public List<BetHistory> _BetLatestHistory = new List<BetHistory>();
	public int _CountOfRecord = 0;
	/// <summary>
	/// Set in Start, so callers running before this component's Start see null.
	/// </summary>
	public static LiveBetManagerOffline instance;
	
	void Start () {
		instance = this;
		PlayerPrefs.SetInt("CountOfRecord",0);
	}

	public void GameStartTimeSave () {

	}
	public void GameEndTimeSave () {

	}
	public void GameStatsCheck () {

	}
	public void GameOverDataSave () {
		_CountOfRecord =  PlayerPrefs.GetInt("CountOfRecord");
		DataFromSaveJson();

		_BetHistory[_CountOfRecord]._TrackName = "1111";
		for(int i = 0 ; i < BetManager.instance._PlayerBets1.Count; i ++) {
			_BetHistory[_CountOfRecord]._TotalBetsType.Add(BetManager.instance._PlayerBets1[i]);
		}
		for(int i = 0; i < HorseManager.instance._SelectedHorse1.Count; i ++) {
			_BetHistory[_CountOfRecord]._Horses.Add(HorseManager.instance._SelectedHorse1[i]);
		}
		for(int i = 0; i < HorsePositionManager.instance._AiPosition.Length; i ++) {
			// Positions are appended in the array's own order.
			_BetHistory[_CountOfRecord]._GamePositionResult.Add(HorsePositionManager.instance._AiPosition[i]);
		}
		_CountOfRecord++;
		PlayerPrefs.SetInt("CountOfRecord", _CountOfRecord);
		SaveDataInJson();
	}
	void DataFromSaveJson() {
		// Walks indices 0 to _CountOfRecord - 1 and fills each from the same live manager data as
		// the new record.
		for(int i = 0; i < _CountOfRecord; i++) {
			_BetHistory[i]._TrackName = "1111";
			for(int j = 0 ; j < BetManager.instance._PlayerBets1.Count; j ++) {
				_BetHistory[i]._TotalBetsType.Add(BetManager.instance._PlayerBets1[j]);
			}
			for(int j = 0; j < HorseManager.instance._SelectedHorse1.Count; j ++) {
				_BetHistory[i]._Horses.Add(HorseManager.instance._SelectedHorse1[j]);
			}
			for(int j = 0; j < HorsePositionManager.instance._AiPosition.Length; j ++) {
				_BetHistory[i]._GamePositionResult.Add(HorsePositionManager.instance._AiPosition[j]);
			}
		}
	}
	void SaveDataInJson() {

	}
	/// <summary>
	/// Serializable so Unity can show and store these entries in the inspector.
	/// </summary>
	[Serializable]
	public class BetHistory {
		public string _TrackName;
		public float _GameStartTime;
		public float _GameEndTime;
		public List<PlayerBet> _TotalBetsType = new List<PlayerBet>();
		public List<HorseAtrributes> _Horses = new List<HorseAtrributes> ();
		/// <summary>
		/// Unlike the two lists above this has no initializer, so a BetHistory created with new
		/// holds null here until it is assigned.
		/// </summary>
		public List<int> _GamePositionResult ;
		public float _TotalTimeInterval;
	}	
}
