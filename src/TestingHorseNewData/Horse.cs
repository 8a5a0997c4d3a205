/*
 * Serializable per-horse speed samples, filled by RaceResultHandlerTest from DataHandlerTest.
 */
using UnityEngine;

namespace TestingHorseNewData
{
	[System.Serializable]
	public class Horse
	{
		public int[] _Speed;
	}
}
