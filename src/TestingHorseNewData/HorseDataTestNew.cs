/*
 * Serializable test race data. Segment bounds the rolled speeds, and HorseSpeed keeps one sample's
 * index with its boosted and unboosted speeds. HorseDetails groups a horse's samples, pick pools,
 * odds and totals.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TestingHorseNewData
{
	[System.Serializable]
	public class Segment
	{
		public int _MinSpeed = 50;
		public int _MaxSpeed = 60;
		public int _DurationCount = 15;
	}
	[System.Serializable]
	public class HorseSpeed
	{
		public int _Speed;
		public int _NormalSpeed;
		public int _IndexValue;
		public bool _Incremented;

	}
	[System.Serializable]
	public class HorseDetails
	{
		public List<HorseSpeed> _Speed;
		public List<HorseSpeed> _CopySpeed;
		public List<HorseSpeed> _SelectedSpeed;
		public int _Odds;
		public int _OddsDifference;
		public int _TotalSpeed;
	}
}
