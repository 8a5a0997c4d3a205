/*
 * Picks the eight-horse field for a race and the horses a player bets on. Awake stores a shared
 * instance and saves starting odds once per device. Offline, it then draws random horses into five
 * pools and keeps the pool for the game level. Online, it copies track data and overwrites the
 * selected horses' stats from it. _BetHorse and _HorseNo are parallel lists that later calls
 * resize or edit in place.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
public class HorseManager : MonoBehaviour {
		
		public static HorseManager instance;
		public List<HorseAtrributes> _Horses = new List<HorseAtrributes>();
		public List<HorseAtrributes> _HorsesCopy;
		public List<HorseAtrributes> _SelectedHorse;
		public List<HorseAtrributes> _SelectedHorseFromJson;
		public List<HorseAtrributes> _SelectedHorse1;
		public List<HorseAtrributes> _SelectedHorse2;
		public List<HorseAtrributes> _SelectedHorse3;
		public List<HorseAtrributes> _SelectedHorse4;
		public List<HorseAtrributes> _BetHorse; 
		/// <summary>
		/// 1-based positions into _SelectedHorse, kept index-for-index with _BetHorse.
		/// </summary>
		public List<int> _HorseNo;
		public int _HorseCount;
		//Add online asset
		public TrackData[] _TrackData;
		public HorseSelected[] _HorseSelected;


		
		void Awake(){

				instance = this;
				// Reads _Horses[0] to [7] on a device without saved odds, so _Horses needs eight
				// entries.
				SaveDataInDevice (8, true, 1);

				//All functions for Online
				switch (OnlineGameHandler._eGameStateMode) {
				case OnlineGameHandler.GameStateMode.Online:

						StartCoroutine (HorseOnline ());
						break;

				case OnlineGameHandler.GameStateMode.Offline:
						SelectRandomElements (8);
						break;
      
				}
        
        
		}
		IEnumerator HorseOnline(){
				yield return new WaitForSeconds(0);
				// Both track arrays need at least four slots.
				Array.Copy (HorseDataOnlineManager.instance._TrackData, 0, _TrackData, 0,4);
				HorseSelectionAtModeSelection ();
				

		}
		void Start () {

		}
		public void SelectRandomElements(int pNoOfElements)
		{

				// Refills only when fewer than pNoOfElements remain, yet each offline pass removes
				// five horses, so the copy must hold five times pNoOfElements, e.g. 40 for 8.
				if(_HorsesCopy.Count < pNoOfElements) {
						InitilizeHorseCopy();
				}
				int _RandomIndex;
	  
				for(int i=0; i<pNoOfElements; i++) {
						//1
						_RandomIndex = UnityEngine.Random.Range(0, _HorsesCopy.Count);

					switch (OnlineGameHandler._eGameStateMode) {
					case OnlineGameHandler.GameStateMode.Online:
						break; 
						
					case OnlineGameHandler.GameStateMode.Offline:
						// Each pass adds one horse to _SelectedHorse and one to each of pools 1 to
						// 4, drawn without replacement.
						_SelectedHorse.Add(_HorsesCopy[_RandomIndex]);
						_HorsesCopy.Remove(_HorsesCopy[_RandomIndex]);
						//2


						_RandomIndex = UnityEngine.Random.Range(0, _HorsesCopy.Count);
						_SelectedHorse1.Add(_HorsesCopy[_RandomIndex]);
						_HorsesCopy.Remove(_HorsesCopy[_RandomIndex]);
						//3

						_RandomIndex = UnityEngine.Random.Range(0, _HorsesCopy.Count);
						_SelectedHorse2.Add(_HorsesCopy[_RandomIndex]);
						_HorsesCopy.Remove(_HorsesCopy[_RandomIndex]);
						//4

						_RandomIndex = UnityEngine.Random.Range(0, _HorsesCopy.Count);
						_SelectedHorse3.Add(_HorsesCopy[_RandomIndex]);
						_HorsesCopy.Remove(_HorsesCopy[_RandomIndex]);
						//5


						_RandomIndex = UnityEngine.Random.Range(0, _HorsesCopy.Count);
						_SelectedHorse4.Add(_HorsesCopy[_RandomIndex]);
						_HorsesCopy.Remove(_HorsesCopy[_RandomIndex]);
						break;
					}
				}

				// Replaces the _SelectedHorse picks above with the pool for the current level.
				SelectHorseAccordingTogameMode();
		}
		public void InitilizeHorseCopy() {
				_HorsesCopy.Clear();
				for(int i=0; i<_Horses.Count; i++) {
						_HorsesCopy.Add(_Horses[i]);
				}
		}
		public void AssignSelectedHorseForBet(int pNoOfHorse) {


				int _Count = _HorseNo.Count;
				if(_Count == 0) {
						_BetHorse.Clear();
						_HorseNo.Clear();
						// A fresh fill takes the first pNoOfHorse horses, numbered 1 upward.
						for(int i=0; i<pNoOfHorse; i++) {
								_BetHorse.Add(_SelectedHorse[i]);
								_HorseNo.Add(i+1);
						}
						for(int i=pNoOfHorse; i<_BetHorse.Count; i++) {
								_BetHorse.Remove(_BetHorse[i]);
						}
				} else {
						if(pNoOfHorse == _Count) {
								return;
						} else if(pNoOfHorse < _Count) {
								int extraHorses = _Count - pNoOfHorse;
								for(int i=0; i<extraHorses; i++) {
										// _Count drops on each pass so the new last item goes
										// next, e.g. going from 5 down to 3 removes indices 4 then
										// 3.
										_BetHorse.RemoveAt(_Count -1);
										_HorseNo.RemoveAt(_Count -1);
										_Count--;
								}
						} else if(pNoOfHorse > _Count) {
								int missingHorses = pNoOfHorse - _Count;
								for(int i=0; i<missingHorses; i++) {
										// Adds the lowest number from 1 to 8 not yet used, and
										// setting j to 8 ends the scan. With _HorseNo {1,3} and
										// pNoOfHorse 3, number 2 is added with _SelectedHorse[1].
										// If all eight are used, nothing is added.
										for(int j=0; j<8; j++) {
												print ("_HorseNo.Contains(j+1)"+_HorseNo.Contains(j+1));
												if(!_HorseNo.Contains(j+1)) {
														_BetHorse.Add(_SelectedHorse[j]);
														_HorseNo.Add(j+1);
														j=8;
												}
										}
								}
						}
				}

				switch(OnlineGameHandler._GameLevelMode) {
				case 1:
						break;
				case 2:
						break;
				case 3:
						break;
				case 4:
						break;
				}
		}
		public void AssignSelectedHorseAt(HorseAtrributes PHorse, int pIndex, int PHorseNo) {
				// pIndex must already exist in both parallel lists.
				_BetHorse[pIndex] = PHorse;
				_HorseNo[pIndex] = PHorseNo;
		}
		public void SaveDataInDevice(int pNoOfHorses, bool pUpdateAllvalue, int pIndexvalue){
        switch (pUpdateAllvalue){
						case true:
								// PlayerPrefs.GetInt gives 0 for a missing key, so odds are stored
								// as Horse0 upward only on the first run, and the flag then blocks
								// later writes.
								if(PlayerPrefs.GetInt("FirstTimeOdsSave") == 0){
				for(int i=0; i<pNoOfHorses; i++){
						PlayerPrefs.SetFloat("Horse"+i, _Horses[i]._Odds);
                }


					PlayerPrefs.SetInt("FirstTimeOdsSave", 1);
            } else {
								for(int i=0; i<pNoOfHorses; i++){
                }
               }
               break;
        }
        
       
    }
		public void SelectHorseAccordingTogameMode ()
		{
				// Cleared first so only the chosen pool remains. Levels 0 and 1 both use pool 1,
				// and a level outside 0 to 4 leaves it empty.
				_SelectedHorse.Clear ();
				switch (OnlineGameHandler._GameLevelMode) {

				case 0:
						{
								for (int i = 0; i < _SelectedHorse1.Count; i++) {
										_SelectedHorse.Add (_SelectedHorse1 [i]);
								}
						}
						break;
				case 1:
						{
								for (int i = 0; i < _SelectedHorse1.Count; i++) {
										_SelectedHorse.Add (_SelectedHorse1 [i]);
								}
						}
						break;
				case 2:
						{
								for (int i = 0; i < _SelectedHorse2.Count; i++) {
										_SelectedHorse.Add (_SelectedHorse2 [i]);
								}
						}
						break;
				case 3:
						{
								for (int i = 0; i < _SelectedHorse3.Count; i++) {
										_SelectedHorse.Add (_SelectedHorse3 [i]);
								}
						}
						break;
				case 4:
						{
								for (int i = 0; i < _SelectedHorse4.Count; i++) {
										_SelectedHorse.Add (_SelectedHorse4 [i]);
								}
						}
						break;
				}
		}
		public void HorseSelectionAtModeSelection ()
		{
				switch (OnlineGameHandler._GameLevelMode) {
				// Levels 0 and 1 share track 0, and level n above 1 uses track n-1. Other levels
				// keep _HorseSelected as it was.
				case 0:
						Array.Copy(HorseDataOnlineManager.instance._TrackData [0]._HorseSelected,0, _HorseSelected, 0,8);
						break;
				case 1:
						Array.Copy(HorseDataOnlineManager.instance._TrackData [0]._HorseSelected,0, _HorseSelected, 0,8);
						break;
				case 2:
						Array.Copy(HorseDataOnlineManager.instance._TrackData [1]._HorseSelected,0, _HorseSelected, 0,8);
						break;
				case 3:
						Array.Copy(HorseDataOnlineManager.instance._TrackData [2]._HorseSelected,0, _HorseSelected, 0,8);
						break;
				case 4:
						Array.Copy(HorseDataOnlineManager.instance._TrackData [3]._HorseSelected,0, _HorseSelected, 0,8);
						break;
				}
				// Overwrites fields of the first eight _SelectedHorse entries in place, so both
				// lists need eight items. Fields not copied, such as the speed arrays and ids,
				// keep their values.
				for (int i = 0; i < 8; i++) {
						_SelectedHorse [i]._Name = _HorseSelected [i]._Name;
						_SelectedHorse [i]._Age = _HorseSelected [i]._Age;
						_SelectedHorse [i]._Sex = _HorseSelected [i]._Sex;
						_SelectedHorse [i]._Weight = _HorseSelected [i]._Weight;
						_SelectedHorse [i]._Odds = _HorseSelected [i]._Odds;
						_SelectedHorse [i]._Stamina = _HorseSelected [i]._stamina;
						_SelectedHorse [i]._TopSpeed = _HorseSelected [i]._TopSpeed;
						
						_SelectedHorse [i]._Jockey = _HorseSelected [i]._Jockey;
						_SelectedHorse [i]._Trainer = _HorseSelected [i]._Trainer;
						_SelectedHorse [i]._Owner = _HorseSelected [i]._Owner;

						_SelectedHorse [i]._Starts = _HorseSelected [i]._Start;
						_SelectedHorse [i]._Firsts = _HorseSelected [i]._First;
				}
		}								
	}
