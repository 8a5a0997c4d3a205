/*
 * Loads horse records from a stored JSON file into the shared selected-horse list when the
 * component starts. Start calls ReadData, which clears HorseManager.instance._SelectedHorse and
 * then appends one HorseAtrributes per element of the HorseOnlineInformation array, so after each
 * run the list holds only what the file contains.
 */
using System.Collections.Generic;
using TorlaDex.Extension;
using UnityEngine;

public class JsonDataCheck : MonoBehaviour {
	// Use this for initialization
	void Start () {
		ReadData();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void ReadData() {
		HorseManager.instance._SelectedHorse.Clear();
		string _jsonString3 = CEditorFileHandler.GetFileData("HorseData","HorseInfo");
		var _jsonString = new JSONObject(_jsonString3);
		var _Object = _jsonString.GetField("HorseOnlineInformation");
		foreach(var _ObjInner in _Object.list) {
			HorseAtrributes _HorseAtrributes = new HorseAtrributes();
			_HorseAtrributes._Name = _ObjInner.GetField("HorseName").str;
			// The (int) casts drop any fractional part of the stored number, so a weight stored as
			// 480.7 is kept as 480.
			_HorseAtrributes._Age = (int)_ObjInner.GetField("HorseAge").n;
			_HorseAtrributes._Weight =(int) _ObjInner.GetField("HorseWeight").n;
			_HorseAtrributes._Sex = _ObjInner.GetField("HorseSex").str;
			_HorseAtrributes._Odds = (float)_ObjInner.GetField("HorseOdds").n;
			_HorseAtrributes._Jockey = _ObjInner.GetField("HorseJockey").str;
			_HorseAtrributes._Trainer = _ObjInner.GetField("HorseTrainer").str;
			_HorseAtrributes._Owner = _ObjInner.GetField("HorseOwner").str;
			_HorseAtrributes._TopSpeed = (int)_ObjInner.GetField("HorseTopSpeed").n;
			_HorseAtrributes._Stamina = (int)_ObjInner.GetField("HorseTopStamina").n;
			_HorseAtrributes._Starts = (int)_ObjInner.GetField("HorseStarts").n;
			_HorseAtrributes._Firsts = (int)_ObjInner.GetField("HorseFirst").n;
			List<int> vPreResult = new List<int>();
			var _vPreResult = _ObjInner.GetField("PrevResult");
			int vPreCounter = 0;
			foreach(var _ObjTemp in _vPreResult.list) {
				// Each PrevResult element is an object keyed by its own position as a string: the
				// first is read under "0", the second under "1", and so on.
				vPreResult.Add((int)_ObjTemp.GetField(string.Empty + vPreCounter).n);
				vPreCounter++;
			}
			// The array always has five slots; the copy fills as many as PrevResult supplied, so
			// three results leave the last two at 0, while more than five would throw
			// IndexOutOfRangeException here.
			_HorseAtrributes._PreviousResult = new int [5];
			for(int x = 0; x < vPreResult.Count; x++) {
				_HorseAtrributes._PreviousResult[x] = vPreResult[x];
			}
			HorseManager.instance._SelectedHorse.Add(_HorseAtrributes);
		}
	}
}
