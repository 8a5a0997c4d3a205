/*
 * Fills the game-over bet list with one row per BetManager player bet: stake, bet type, horse
 * numbers, won and lost amounts. Every row array needs at least as many entries as there are bets.
 */
using UnityEngine;

public class GameOverScrollManagerOnline : ScrollAndPaging
{
	[SerializeField]
	public GUIText[] _TotalBets;

	private string mSpace1;

	private string mSpace2;

	[SerializeField]
	public GUIText[] _BetAmount;

	[SerializeField]
	public GUIText[] _BetType;

	[SerializeField]
	public GUIText[] _HorseName;

	[SerializeField]
	public GUIText[] _Won;

	[SerializeField]
	public GUIText[] _Lost;

	private void Start()
	{
		InitScroll();
		for (int i = 0; i < BetManager.instance._PlayerBets.Count; i++)
		{
			_BetAmount[i].text = BetManager.instance._PlayerBets[i]._BetAmount.ToString();
			_BetType[i].text = BetManager.instance._PlayerBets[i]._BetType;
			// Horse numbers are joined with " , ": 3 and 5 give "3 , 5"; a bet with no horses
			// leaves the text null.
			string text = null;
			for (int j = 0; j < BetManager.instance._PlayerBets[i]._HorseNo.Count; j++)
			{
				if (j == 0)
				{
					text += BetManager.instance._PlayerBets[i]._HorseNo[j];
				}
				else
				{
					text = text + " , " + BetManager.instance._PlayerBets[i]._HorseNo[j];
				}
			}
			_HorseName[i].text = text;
			_Won[i].text = BetManager.instance._PlayerBets[i]._Won.ToString();
			_Lost[i].text = BetManager.instance._PlayerBets[i]._Loss.ToString();
		}
	}

	private void Update()
	{
	}
}
