/*
 * Holds editable odds strings and a multiplier string for the test race and pushes them into
 * DataHandlerTest. UpdateValue parses them, shows _Result and hides this object. ChangeOdds
 * refills the strings with 1s, and DifferentEnvOdds refills them from one of HorseManager's four
 * selected-horse lists.
 */
using UnityEngine;

namespace TestingHorseNewData
{
	public class TestHorseGameResultTest : MonoBehaviour {

		public float[] _OdsValue;
		public string[] _HorseOds;
		public float[] _HorseOdsValue;
		public string _Mul;
		public int _MulValue;
		public GameObject _Result;
		public static TestHorseGameResultTest Instance;
		// Use this for initialization
		void Start () 
		{
			Application.targetFrameRate = 60;
			Instance = this;
		}

		public void UpdateValue()
		{
			_Result.SetActive (true);
			for (int i = 0; i < DataHandlerTest.m_Instance._HorseDetails.Count; i++) 
			{
				// int.Parse throws on text that is not a whole number, and _HorseOds needs one
				// entry per horse.
				DataHandlerTest.m_Instance._HorseDetails[i]._Odds = int.Parse(_HorseOds[i]);
				
			}

			DataHandlerTest.m_Instance.multiplier = int.Parse(_Mul);
			this.gameObject.SetActive (false);

		}
		public void ChangeOdds()
		{
			for(int i =0; i < _HorseOds.Length; i ++)
			{
				_HorseOds[i] = "1";
			}
		}

		public void DifferentEnvOdds(int pValue)
		{
			switch(pValue)
			{
			case 1:
				for(int i =0; i < 8; i ++)
				{
					// Float odds are truncated, so 3.7 becomes "3"; case 1 always copies 8
					// entries, while the other cases copy _HorseOds.Length entries.
					_HorseOds[i] =((int) HorseManager.instance._SelectedHorse1[i]._Odds).ToString();
				}
				break;
			case 2:
				for(int i =0; i < _HorseOds.Length; i ++)
				{
					_HorseOds[i] =((int) HorseManager.instance._SelectedHorse2[i]._Odds).ToString();
				}
				break;
			case 3:
				for(int i =0; i < _HorseOds.Length; i ++)
				{
					_HorseOds[i] =((int) HorseManager.instance._SelectedHorse3[i]._Odds).ToString();
				}
				break;
			case 4:
				for(int i =0; i < _HorseOds.Length; i ++)
				{
					_HorseOds[i] =((int) HorseManager.instance._SelectedHorse4[i]._Odds).ToString();
				}
				break;
			}

		}
	}
}
