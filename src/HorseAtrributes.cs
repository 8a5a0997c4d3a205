/*
 * Serializable record of one horse's race figures and form details; HorseManager keeps lists of
 * these and overwrites their fields from online track data.
 */
using UnityEngine;

[System.Serializable]
public class HorseAtrributes {
		public float[] _Speed;
		public float[] _SpeedShorted;
		public string _Name;
		public int _HorseId;
		public Texture2D _HorseForm;
		public int _Age;
		public string _Sex;
		public string _ShortSex;
		public int _Weight;
		public float _Odds;
		public int _Stamina;
		public int _TopSpeed;
		public string _Jockey;
		public string _Trainer;
		public string _Owner;
		public int _Starts;
		public int _Firsts;
		public int[] _PreviousResult;


}
