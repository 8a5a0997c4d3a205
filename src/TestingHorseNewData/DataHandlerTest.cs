/*
 * Builds random speed tables for a test race and tilts them toward low-odds horses. Init runs the
 * steps in a fixed order. It clears the per-run lists, numbers each speed sample and copies it to
 * a pick pool, and rolls fresh speeds per segment. It then measures each horse's gap to the
 * biggest odds, draws that many samples times multiplier without repeats, and adds 1 to each drawn
 * sample before totalling. _NormalSpeed keeps the unboosted roll, and CalculateTotalSpeed sums one
 * copy or the other depending on RaceResultHandlerTest's state.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TestingHorseNewData
{
	public class DataHandlerTest : MonoBehaviour {

		public List<HorseDetails> _HorseDetails = new List<HorseDetails>();
		private int mi_BiggestNumber;
		[SerializeField]
		private int _MinSpeed = 50;
		[SerializeField]
		private int _MaxSpeed = 55;
		
		public Segment[] _Segment;
		public static DataHandlerTest m_Instance;
		public int multiplier = 1;
		public int _WonCout;

		void Awake()
		{
			m_Instance = this;
		}

		public void Init()
		{
			ResetData ();

			Indexvalue ();
			AssignSpeedValue ();
			
			UpdateOddsDifference ();
			CopySelectedHorseSpeed ();
			
			UpdateScore ();


			CalculateTotalSpeed ();
		}
		
		/// <summary>
		/// Starts at 0, so the result is never negative even if every horse's odds are.
		/// </summary>
		int CalculateBiggestOdds()
		{
			mi_BiggestNumber = 0;
			for(int i = 0; i < _HorseDetails.Count; i++)
			{
				if(mi_BiggestNumber < _HorseDetails[i]._Odds)
				{
					mi_BiggestNumber = _HorseDetails[i]._Odds;
				}
			}
			return mi_BiggestNumber;
		}

		void Indexvalue()
		{
			for (int i = 0; i < _HorseDetails.Count; i++) 
			{
				for (int j = 0; j < _HorseDetails[i]._Speed.Count; j++) 
				{
					// Index values must be unique within a horse, because UpdateScore finds the
					// drawn samples by them.
					_HorseDetails [i]._Speed [j]._IndexValue = j;
				}
			}
			
			for(int i = 0; i < _HorseDetails.Count; i ++)
			{
				for(int j = 0; j < _HorseDetails[i]._Speed.Count; j++)
				{
					_HorseDetails[i]._CopySpeed.Add(_HorseDetails[i]._Speed[j]);
				}
			}
		}
		
		void AssignSpeedValue()
		{
			for(int i = 0; i < _HorseDetails.Count; i ++)
			{
				for(int j = 0; j < _Segment.Length; j++)
				{					
					_MinSpeed = _Segment[j]._MinSpeed;
					_MaxSpeed = _Segment[j]._MaxSpeed;
					// Segment j owns the 20 samples at j*20 to j*20+19, so _Speed needs 20 entries
					// per segment. Random.Range on ints excludes the maximum, hence the + 1.
					for(int k = 0 ; k < 20; k ++)
					{
						_HorseDetails[i]._Speed[j * 20 + k]._Speed = Random.Range(_MinSpeed, _MaxSpeed + 1);
						_HorseDetails[i]._Speed[j * 20 + k]._NormalSpeed = _HorseDetails[i]._Speed[j * 20 + k]._Speed;
					}
				}				
			}
		}
		
		void UpdateOddsDifference()
		{
			int BiggestOdds = CalculateBiggestOdds ();
			
			for(int i = 0; i < _HorseDetails.Count; i ++)
			{
				// Odds of 2, 5 and 8 give differences of 6, 3 and 0, so the lowest odds get the
				// most boosts and the biggest odds get none.
				_HorseDetails[i]._OddsDifference = BiggestOdds - _HorseDetails[i]._Odds;
			}
		}
		
		void CopySelectedHorseSpeed()
		{
			for(int i = 0; i < _HorseDetails.Count; i ++)
			{
				for(int j = 0; j < _HorseDetails[i]._OddsDifference * multiplier; j ++)
				{
					// When the pool is empty the check skips the draw, so a horse never gets more
					// boosts than it has samples.
					int k = Random.Range(0, _HorseDetails[i]._CopySpeed.Count);
					if(_HorseDetails[i]._CopySpeed.Count > 0)
					{
						_HorseDetails[i]._SelectedSpeed.Add(_HorseDetails[i]._CopySpeed[k]);
						_HorseDetails[i]._CopySpeed.RemoveAt(k);
					}
				}
			}
		}
		
		void UpdateScore()
		{
			for(int i = 0; i < _HorseDetails.Count; i ++)
			{
				for(int j = 0; j < _HorseDetails[i]._SelectedSpeed.Count; j ++)
				{
					for(int k = 0; k < _HorseDetails[i]._Speed.Count; k ++)
					{
						if(_HorseDetails[i]._SelectedSpeed[j]._IndexValue == _HorseDetails[i]._Speed[k]._IndexValue)
						{
							// Only _Speed rises. With multiplier 1, the odds-2 horse above ends 6
							// higher in total in WithsOdds mode.
							_HorseDetails[i]._Speed[k]._Speed = _HorseDetails[i]._Speed[k]._Speed + 1;
							_HorseDetails[i]._Speed[k]._Incremented= true;
						}
					}
				}
			}
		}

		public void ResetData()
		{				
			for(int i = 0; i < _HorseDetails.Count; i ++)
			{				
				_HorseDetails[i]._CopySpeed.Clear();
				_HorseDetails[i]._SelectedSpeed.Clear();
				
				for(int j = 0; j < _HorseDetails[i]._Speed.Count; j++)
				{
					_HorseDetails[i]._Speed[j]._Incremented = false;
				}
				_HorseDetails[i]._TotalSpeed = 0;
			}
		}

		public void CalculateTotalSpeed()
		{
			ResetValue ();
			for(int i =0; i < _HorseDetails.Count; i ++)
			{
				for(int j = 0; j < _HorseDetails[i]._Speed.Count; j ++)
				{
					///Normal Total Speed
					if(RaceResultHandlerTest.instance._eState == RaceResultHandlerTest.eState.Normal)
					{
						_HorseDetails[i]._TotalSpeed += _HorseDetails[i]._Speed[j]._NormalSpeed;
					}
					else
					{
						_HorseDetails[i]._TotalSpeed += _HorseDetails[i]._Speed[j]._Speed;
					}
				}
			}
		}

		void ResetValue()
		{
			for(int i =0; i < _HorseDetails.Count; i ++)
			{
				_HorseDetails[i]._TotalSpeed = 0;
			}
		}
		
		public void ChangeOdds()
		{
			for(int i =0; i < _HorseDetails.Count; i ++)
			{
				// With all odds equal, every difference is 0, so the next Init boosts nothing.
				_HorseDetails[i]._Odds = 1;
			}
		}
	}

}
