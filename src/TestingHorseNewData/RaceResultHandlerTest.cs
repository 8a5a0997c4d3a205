/*
 * Drives a test race. StartGameDataSet switches totals to the odds-boosted speeds, then rebuilds
 * the data through DataHandlerTest.Init. It copies each horse's speeds into the serialized Horse
 * arrays and starts the game. Start publishes the instance that DataHandlerTest reads its state
 * from.
 */
using UnityEngine;

namespace TestingHorseNewData
{
	public class RaceResultHandlerTest : MonoBehaviour {
		public bool _ShowResult;
		public Horse[] _HorseDetails;
		public enum eState
		{
			Normal,
			WithsOdds
		}
		public eState _eState;
		public Vector2 scrollPosition;
		[SerializeField]
		private int _MinSpeed = 50;
		[SerializeField]
		private int _MaxSpeed = 55;
		public string longString = "This is a long-ish string";
		private string s;
		string ms_Gap = "  ";
		public GUIStyle ms_GUIStyle;
		public GUIStyle ms_GUIStyleBlack;
		public GUIStyle ms_GUIStyleRed;

		public static RaceResultHandlerTest instance;
		// Use this for initialization
		void Start () 
		{
			ms_GUIStyle.normal.textColor = Color.black;
			ms_GUIStyleBlack.normal.textColor = Color.black;
			ms_GUIStyleRed.normal.textColor = Color.red;
			instance = this;
		
		}

		void Init()
		{
			DataHandlerTest.m_Instance.Init ();
			// Copies 8 horses of 80 samples each, so both DataHandlerTest and _HorseDetails must
			// hold at least that many.
			for(int i = 0; i < 8; i ++)
			{
				for(int j = 0; j < 80; j ++)
				{
					_HorseDetails[i]._Speed[j] = DataHandlerTest.m_Instance._HorseDetails[i]._Speed[j]._Speed;
				}
			}
		}

		public void StartGameDataSet()
		{
			_eState = eState.WithsOdds;
			DataHandlerTest.m_Instance.CalculateTotalSpeed ();
			Init ();
			HorseGameNewDataForTesting.instance.StartGame();
		}
	}
}
