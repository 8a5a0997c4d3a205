/*
 * Serializable description of one race: its horses, player count, start time, duration and race
 * id.
 */
using UnityEngine;

[System.Serializable]
public class TrackData
{ 
		public HorseSelected[ ] _HorseSelected;
		public int _NoOfPlayers;
		public int _StartTime;
		public long _Durartion;
		public int _RaceId ;

}
