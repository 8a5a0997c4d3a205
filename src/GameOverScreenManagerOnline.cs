/*
 * Shows the end-of-race summary in three tabbed panels (stats, race result, the player's bets) and
 * records the finished race. Start fills the texts from DataHandler, HorseManager,
 * HorsePositionManager and BetManager and turns off both extra cameras. When the entry animation
 * ends, the net win and loss are shown, a ten-slot PlayerPrefs history is shifted with the new
 * race in slot 0, and three JSON files are saved. Tab buttons go through PressUnPressImageChange
 * and GUIEnable, which also loads the matching sub-screen.
 */
using System;
using TorlaDex.Extension;
using UnityEngine;

public class GameOverScreenManagerOnline : GUIItemsManager
{
	/// <summary>
	/// The first three values match the image indices given to PressUnPressImageChange (Stats 0,
	/// Result 1, TotalBets 2); None has no case in GUIEnable and leaves the panels unchanged.
	/// </summary>
	public enum GameOverScreen
	{
		Stats = 0,
		Result = 1,
		TotalBets = 2,
		None = 3
	}

	[SerializeField]
	public GUIText _Banktext;

	[SerializeField]
	public GUIText _WinText;

	[SerializeField]
	public GUIText _BetText;

	[SerializeField]
	public GUIText _LossText;

	/// <summary>
	/// Row arrays are indexed 0 to 7 by UpdateText, so each needs eight entries.
	/// </summary>
	[SerializeField]
	public GUIText[] _HorseName;

	[SerializeField]
	public GUIText[] _HorsePosition;

	[SerializeField]
	public GUIText[] _Odds;

	[SerializeField]
	public GUIText[] _WinResult;

	/// <summary>
	/// OnEntryAnimationCompleted highlights image 0 but does not set this field, so the panel it
	/// shows comes from the value already held (Stats by default).
	/// </summary>
	public GameOverScreen _GameOverScreen;

	[SerializeField]
	private GameObject _StatsData;

	[SerializeField]
	private GameObject _RaceResultData;

	[SerializeField]
	private GameObject _TotalBetsData;

	[SerializeField]
	public GUIText _WonText;

	[SerializeField]
	public GUITexture _WonImage;

	[SerializeField]
	public GUITexture _LossImage;

	/// <summary>
	/// Paired with _PressImage by tab index; only this array's length is checked, so _PressImage
	/// must be at least as long.
	/// </summary>
	[SerializeField]
	public GUITexture[] _UnPressImage;

	[SerializeField]
	public GUITexture[] _PressImage;

	private void Start()
	{
		Init();
		UpdateText();
		GameHandler.instance.ExtraCameraEnableDisable(false);
		GameHandler.instance.ExtraCameraForTextEnableDisable(false);
	}

	public override void OnEntryAnimationCompleted()
	{
		PressUnPressImageChange(0);
		GUIEnable();
		_WonText.text = BetManager.instance._TotalWon.ToString();
		// Net loss is spent minus won, floored at zero: spent 500 and won 200 gives 300, won 800
		// gives 0. This replaces the spent total UpdateText wrote.
		_LossText.text = System.Math.Max(0, DataHandler.instance.miTotalSpentValue - BetManager.instance._TotalWon).ToString();
		PlayerDataHandler.instance.LargestBets();
		PlayerDataHandler.instance.LargestWins();
		PlayerDataHandler.instance.TotalRace();
		// Shifts the history one slot older, copying slot 8 into 9 first and slot 0 into 1 last,
		// so no value is overwritten before it is copied; the old slot 9 is dropped and slot 0 is
		// freed for this race.
		for (int i = 0; i < 9; i++)
		{
			PlayerPrefs.SetInt("AmountBet" + (9 - i), PlayerPrefs.GetInt("AmountBet" + (8 - i)));
			PlayerPrefs.SetInt("Win" + (9 - i), PlayerPrefs.GetInt("Win" + (8 - i)));
			PlayerPrefs.SetInt("Loss" + (9 - i), PlayerPrefs.GetInt("Loss" + (8 - i)));
			PlayerPrefs.SetInt("RemainingBalance" + (9 - i), PlayerPrefs.GetInt("RemainingBalance" + (8 - i)));
		}
		PlayerPrefs.SetInt("AmountBet" + 0, BetManager.instance._TotalInvestMoney);
		PlayerPrefs.SetInt("RemainingBalance" + 0, DataHandler.instance._BankBalance);
		PlayerPrefs.SetInt("Loss" + 0, BetManager.instance._TotalMoneyLoss);
		PlayerPrefs.SetInt("Win" + 0, BetManager.instance._TotalWon);
		SaveHorsePositionDataInDevice();
		SaveHorseStatsDataInDevice();
		SaveHorseBetsInDevice();
	}

	public override void OnExitAnimationCompleted()
	{
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		SoundHandler.instance.ButtonClick();
		// Checked apart from the chain below; it only calls DestroyObject and loads no screen
		// here.
		if (item.name == "HomeBtn")
		{
			HorseDataOnlineManager.instance.DestroyObject();
		}

		if (item.name == "RaceResult")
		{
			PressUnPressImageChange(1);
			_GameOverScreen = GameOverScreen.Result;
			GUIEnable();
		}
		else if (item.name == "YourBet")
		{
			PressUnPressImageChange(2);
			_GameOverScreen = GameOverScreen.TotalBets;
			GUIEnable();
		}
		else if (item.name == "Stats")
		{
			PressUnPressImageChange(0);
			_GameOverScreen = GameOverScreen.Stats;
			GUIEnable();
		}
	}

	public void UpdateText()
	{
		_Banktext.text = DataHandler.instance._BankBalance + string.Empty;
		_WinText.text = DataHandler._WinValue + string.Empty;
		_BetText.text = DataHandler.instance.miTotalSpentValue + string.Empty;
		_LossText.text = DataHandler.instance.miTotalSpentValue + string.Empty;
		// Assumes eight selected horses and eight AI positions; only rows 0 to 6 get a win-result
		// line, so row 7 keeps its text.
		for (int i = 0; i < 8; i++)
		{
			_HorseName[i].text = HorseManager.instance._SelectedHorse[i]._Name;
			_HorsePosition[i].text = HorsePositionManager.instance._AiPosition[i].ToString();
			_Odds[i].text = HorseManager.instance._SelectedHorse[i]._Odds.ToString();
			// Each case builds a winning combination from the leading positions; with positions 4,
			// 7, 2, 5 case 2 gives "4 OR 7 OR 2" and case 5 gives "4 AND 7   AND  2".
			switch (i)
			{
				case 0:
					_WinResult[i].text = string.Concat(new object[1] { HorsePositionManager.instance._AiPosition[0] });
					break;
				case 1:
					_WinResult[i].text = string.Concat(new object[3]
					{
						HorsePositionManager.instance._AiPosition[0],
						" OR ",
						HorsePositionManager.instance._AiPosition[1]
					});
					break;
				case 2:
					_WinResult[i].text = string.Concat(new object[5]
					{
						HorsePositionManager.instance._AiPosition[0],
						" OR ",
						HorsePositionManager.instance._AiPosition[1],
						" OR ",
						HorsePositionManager.instance._AiPosition[2]
					});
					break;
				case 3:
					// Lists the first two positions in both orders, e.g. "4 AND 7   OR   7 AND 4".
					_WinResult[i].text = string.Concat(new object[7]
					{
						HorsePositionManager.instance._AiPosition[0],
						" AND ",
						HorsePositionManager.instance._AiPosition[1],
						"   OR   ",
						HorsePositionManager.instance._AiPosition[1],
						" AND ",
						HorsePositionManager.instance._AiPosition[0]
					});
					break;
				case 4:
					_WinResult[i].text = string.Concat(new object[3]
					{
						HorsePositionManager.instance._AiPosition[0],
						" AND ",
						HorsePositionManager.instance._AiPosition[1]
					});
					break;
				case 5:
					_WinResult[i].text = string.Concat(new object[5]
					{
						HorsePositionManager.instance._AiPosition[0],
						" AND ",
						HorsePositionManager.instance._AiPosition[1],
						"   AND  ",
						HorsePositionManager.instance._AiPosition[2]
					});
					break;
				case 6:
					_WinResult[i].text = string.Concat(new object[7]
					{
						HorsePositionManager.instance._AiPosition[0],
						" AND ",
						HorsePositionManager.instance._AiPosition[1],
						"   AND  ",
						HorsePositionManager.instance._AiPosition[2],
						"  AND ",
						HorsePositionManager.instance._AiPosition[3]
					});
					break;
			}
		}
	}

	private void GUIEnable()
	{
		// Shows one panel and loads its sub-screen: GameOverScroll for the bets tab, EmptyScreen
		// for the other two.
		switch (_GameOverScreen)
		{
			case GameOverScreen.Stats:
				_StatsData.SetActive(true);
				_RaceResultData.SetActive(false);
				_TotalBetsData.SetActive(false);
				GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
				break;
			case GameOverScreen.Result:
				_StatsData.SetActive(false);
				_RaceResultData.SetActive(true);
				_TotalBetsData.SetActive(false);
				GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
				break;
			case GameOverScreen.TotalBets:
				_StatsData.SetActive(false);
				_RaceResultData.SetActive(false);
				_TotalBetsData.SetActive(true);
				GameHandler.instance._SubScreen.LoadScreen("GameOverScroll");
				break;
		}
	}

	private void PressUnPressImageChange(int pIndex)
	{
		// The tab at pIndex shows its pressed image and every other tab its unpressed one; an
		// index outside the array leaves all tabs unpressed.
		for (int i = 0; i < _UnPressImage.Length; i++)
		{
			if (pIndex != i)
			{
				_UnPressImage[i].gameObject.SetActive(true);
				_PressImage[i].gameObject.SetActive(false);
			}
			else
			{
				_UnPressImage[i].gameObject.SetActive(false);
				_PressImage[i].gameObject.SetActive(true);
			}
		}
	}

	private void SaveHorsePositionDataInDevice()
	{
		// Builds a HorseData array of ten race entries, RaceCount 0 to 9, each holding under
		// HorsePosition eight horses with name, AI position keyed by horse index, and odds from
		// the current race.
		JSONObject root = new JSONObject(JSONObject.Type.OBJECT);
		JSONObject horseData = new JSONObject(JSONObject.Type.ARRAY);
		root.AddField("HorseData", horseData);
		for (int i = 0; i < 10; i++)
		{
			JSONObject race = new JSONObject(JSONObject.Type.OBJECT);
			race.AddField("RaceCount", i);
			JSONObject positions = new JSONObject(JSONObject.Type.ARRAY);
			for (int j = 0; j < 8; j++)
			{
				JSONObject horse = new JSONObject(JSONObject.Type.ARRAY);
				horse.AddField("HorseName", HorseManager.instance._SelectedHorse[j]._Name);
				horse.AddField(string.Empty + j, HorsePositionManager.instance._AiPosition[j]);
				horse.AddField("Odds", HorseManager.instance._SelectedHorse[j]._Odds);
				positions.list.Add(horse);
			}
			race.AddField("HorsePosition", positions);
			horseData.list.Add(race);
		}
		string str_data = root.print();
		CEditorFileHandler.SaveFiledata("HorseData", "Horsedata", str_data);
	}

	private void SaveHorseStatsDataInDevice()
	{
		// Same ten-entry layout under HorseStats; each race holds seven entries carrying only a
		// fixed BetType string.
		JSONObject root = new JSONObject(JSONObject.Type.OBJECT);
		JSONObject horseStats = new JSONObject(JSONObject.Type.ARRAY);
		root.AddField("HorseStats", horseStats);
		for (int i = 0; i < 10; i++)
		{
			JSONObject race = new JSONObject(JSONObject.Type.OBJECT);
			race.AddField("RaceCount", i);
			JSONObject stats = new JSONObject(JSONObject.Type.ARRAY);
			for (int j = 0; j < 7; j++)
			{
				JSONObject stat = new JSONObject(JSONObject.Type.ARRAY);
				stat.AddField("BetType", "Bettttt");
				stats.list.Add(stat);
			}
			race.AddField("HorsePosition", stats);
			horseStats.list.Add(race);
		}
		string str_data = root.print();
		CEditorFileHandler.SaveFiledata("HorseStats", "HorseStats", str_data);
	}

	private void SaveHorseBetsInDevice()
	{
		// Same ten-entry layout under HorseBets; each entry lists every player bet with type, won,
		// loss, horse numbers keyed "1", "2" and so on, and the stake under "BetAmount " with a
		// trailing space.
		JSONObject root = new JSONObject(JSONObject.Type.OBJECT);
		JSONObject horseBets = new JSONObject(JSONObject.Type.ARRAY);
		root.AddField("HorseBets", horseBets);
		for (int i = 0; i < 10; i++)
		{
			JSONObject race = new JSONObject(JSONObject.Type.OBJECT);
			race.AddField("RaceCount", i);
			JSONObject bets = new JSONObject(JSONObject.Type.ARRAY);
			for (int j = 0; j < BetManager.instance._PlayerBets.Count; j++)
			{
				JSONObject bet = new JSONObject(JSONObject.Type.ARRAY);
				bet.AddField("BetType", BetManager.instance._PlayerBets[j]._BetType);
				bet.AddField("Won", BetManager.instance._PlayerBets[j]._Won);
				bet.AddField("Loss", BetManager.instance._PlayerBets[j]._Loss);
				for (int k = 0; k < BetManager.instance._PlayerBets[j]._HorseNo.Count; k++)
				{
					bet.AddField(string.Empty + (k + 1), BetManager.instance._PlayerBets[j]._HorseNo[k]);
				}
				bet.AddField("BetAmount ", BetManager.instance._PlayerBets[j]._BetAmount);
				bets.list.Add(bet);
			}
			race.AddField("HorsePosition", bets);
			horseBets.list.Add(race);
		}
		string str_data = root.print();
		CEditorFileHandler.SaveFiledata("HorseBets", "HorseBets", str_data);
	}
}
