/*
 * Keeps the last five race positions of each of the first 60 horses in PlayerPrefs, keyed by horse
 * name plus slot index. It seeds them from HorseManager once, then copies them back into the
 * horses at start.
 */
using UnityEngine;
using System.Collections.Generic;
public class DataTestHandler : MonoBehaviour {

	public List<HorseData> _SelectedHorses;
	public HorseManager    _HorseManager;

	public static DataTestHandler instance;
	// Use this for initialization
	void Start () {
		instance = this;
		FirstTimeLoad();
		DataFromPlayerPref();
	}
	
	public void UpdateHorseData (string pHorseName , int pHorsePosition) {


		// Shifts every slot one place toward 0 and drops slot 0, so results a,b,c,d,e become
		// b,c,d,e,p, where p is the new position.
		for(int i = 0; i<4 ;i ++)
		{
			PlayerPrefs.SetInt(pHorseName+"_"+i , PlayerPrefs.GetInt(pHorseName+"_"+(i+1)));
		}
		PlayerPrefs.SetInt(pHorseName+"_"+4 , pHorsePosition);
	}

	void  FirstTimeLoad()
	{
		if(PlayerPrefs.GetInt("FirstTimeHorseDataLoad") == 0)
		{
		for(int i = 0 ; i<60; i++)
		{
		for(int j = 0;j<5;j++)
		{
			PlayerPrefs.SetInt(_HorseManager._Horses[i]._Name+"_"+j ,_HorseManager._Horses[i]._PreviousResult[j]);
		}
		}
		}
		PlayerPrefs.SetInt("FirstTimeHorseDataLoad", 1);
	}

	void  DataFromPlayerPref()
	{
		for(int i = 0 ; i<60; i++)
		{
		for(int j = 0;j<5;j++)
		{
			_HorseManager._Horses[i]._PreviousResult[j]=PlayerPrefs.GetInt(_HorseManager._Horses[i]._Name+"_"+j);
		
		}
		}

	}
}
