/*
 * Serializable record of one horse's entry, holding speed tables, age, sex, weight, odds, stamina,
 * its people and its previous results, all editable in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class HorseSelected
{

		public float[] _Speed ;
		public float[] _SpeedShorted ;
		 
		public string _Name;

		public int _HorseId ; 

		public int _Age;

		public string _Sex;

		public int _Weight;

		public int _Odds;

		public int _stamina ;

		public int _TopSpeed ;

		public string _Jockey; 
		public string _Trainer ;
		public string _Owner ;

		public int _Start ;
		public int _First ;

		public int[ ] _PreviousResult ;



}
