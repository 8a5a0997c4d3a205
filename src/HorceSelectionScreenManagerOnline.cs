/*
 * Lists the daily race form horses with number, name, age and sex, past results, odds and a trend
 * marker, and lets the player pick one. The current horse is HorseManager._HorseCount, counted
 * from 1, while rows and textures count from 0, so each use subtracts one. Start fills the rows,
 * sets the markers, turns a zero count into 1 and highlights that row. Info buttons open the horse
 * details; row taps assign the horse through HorseManager, move the selection texture and
 * highlight, and ask the DailyRaceForm screen to refresh its buttons.
 */
using TorlaDex.Extension;
using UnityEngine;

public class HorceSelectionScreenManagerOnline : ScrollAndPaging
{
	[SerializeField]
	public GUITexture[] _HorseBtn;

	[SerializeField]
	public GUIText[] _HorseNo;

	[SerializeField]
	public GUIText[] _HorseName;

	[SerializeField]
	public GUIText[] _HorseAge;

	[SerializeField]
	public GUIText[] _HorseWeight;

	[SerializeField]
	public GUIText[] _PreviousResult;

	[SerializeField]
	public GUITexture[] _HorseForm;

	[SerializeField]
	public GUIText[] _Horseods;

	[SerializeField]
	public GUITexture[] _HorseDecresingGraph;

	[SerializeField]
	public GUITexture[] _HorseIncresingGraph;

	[SerializeField]
	public GUITexture[] _HorseEqualGraph;

	/// <summary>
	/// One selection texture per row; TextureEnableDisable keeps just one active.
	/// </summary>
	[SerializeField]
	public GameObject[] _HorseEnableDisableTexture;

	/// <summary>
	/// Row taps count only while the tapped item's x position is below this value; others are
	/// ignored.
	/// </summary>
	public float _MinButtonPressValue;

	private void Start()
	{
		// AssignValue runs before the zero check, so a count of 0 passes -1 to
		// TextureEnableDisable, which skips it; the count then becomes 1 and ChangeText(0)
		// highlights row one without moving the texture.
		InitScroll();
		AssignValue();
		AssignGraphDecresingOrIncresing();
		if (HorseManager.instance._HorseCount == 0)
		{
			HorseManager.instance._HorseCount = 1;
		}
		ChangeText(HorseManager.instance._HorseCount - 1);
	}

	public override void OnEntryAnimationCompleted()
	{
	}

	public override void OnExitAnimationCompleted()
	{
	}

	/// <summary>
	/// The Info and HorseBg branches each repeat one pattern for horse numbers 1 to 8 and differ
	/// only in that number.
	/// </summary>
	public override void OnSelectedEvent(GUIItem item)
	{
		if (item.name == "Info1")
		{
			// Info n stores n, shows HorseDetails on the main screen and EmptyScreen on the
			// sub-screen; a userdata of MainMenu becomes DailyRaceForm, other values are kept.
			HorseManager.instance._HorseCount = 1;
			GameHandler.instance._MainScreenManager.LoadScreen("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			if(GameHandler.instance._MainScreenManager.userdata == "MainMenu")
				GameHandler.instance._MainScreenManager.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
		}
		else if (item.name == "Info2")
		{
			HorseManager.instance._HorseCount = 2;
			GameHandler.instance._MainScreenManager.LoadScreen("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			if(GameHandler.instance._MainScreenManager.userdata == "MainMenu")
				GameHandler.instance._MainScreenManager.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
		}
		else if (item.name == "Info3")
		{
			HorseManager.instance._HorseCount = 3;
			GameHandler.instance._MainScreenManager.LoadScreen("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			if(GameHandler.instance._MainScreenManager.userdata == "MainMenu")
				GameHandler.instance._MainScreenManager.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
		}
		else if (item.name == "Info4")
		{
			HorseManager.instance._HorseCount = 4;
			GameHandler.instance._MainScreenManager.LoadScreen("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			if(GameHandler.instance._MainScreenManager.userdata == "MainMenu")
				GameHandler.instance._MainScreenManager.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
		}
		else if (item.name == "Info5")
		{
			HorseManager.instance._HorseCount = 5;
			GameHandler.instance._MainScreenManager.LoadScreen("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			if(GameHandler.instance._MainScreenManager.userdata == "MainMenu")
				GameHandler.instance._MainScreenManager.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
		}
		else if (item.name == "Info6")
		{
			HorseManager.instance._HorseCount = 6;
			GameHandler.instance._MainScreenManager.LoadScreen("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			if(GameHandler.instance._MainScreenManager.userdata == "MainMenu")
				GameHandler.instance._MainScreenManager.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
		}
		else if (item.name == "Info7")
		{
			HorseManager.instance._HorseCount = 7;
			GameHandler.instance._MainScreenManager.LoadScreen("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			if(GameHandler.instance._MainScreenManager.userdata == "MainMenu")
				GameHandler.instance._MainScreenManager.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
		}
		else if (item.name == "Info8")
		{
			HorseManager.instance._HorseCount = 8;
			GameHandler.instance._MainScreenManager.LoadScreen("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			if(GameHandler.instance._MainScreenManager.userdata == "MainMenu")
				GameHandler.instance._MainScreenManager.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
		}
		else if (item.name == "Horse1Bg")
		{
			if (item.transform.position.x < _MinButtonPressValue)
			{
				// Passes the horse at index n-1 of _SelectedHorse, DataHandler._HorseToBeChanged
				// and n to AssignSelectedHorseAt, then moves texture and highlight to row n-1 and
				// stores n.
				HorseManager.instance.AssignSelectedHorseAt(HorseManager.instance._SelectedHorse[0], DataHandler._HorseToBeChanged, 1);
				TextureEnableDisable(0);
				HorseManager.instance._HorseCount = 1;
				ChangeText(HorseManager.instance._HorseCount - 1);
				SoundHandler.instance.HorseSelectionSound();
			}
		}
		else if (item.name == "Horse2Bg")
		{
			if (item.transform.position.x < _MinButtonPressValue)
			{
				HorseManager.instance.AssignSelectedHorseAt(HorseManager.instance._SelectedHorse[1], DataHandler._HorseToBeChanged, 2);
				TextureEnableDisable(1);
				HorseManager.instance._HorseCount = 2;
				ChangeText(HorseManager.instance._HorseCount - 1);
				SoundHandler.instance.HorseSelectionSound();
			}
		}
		else if (item.name == "Horse3Bg")
		{
			if (item.transform.position.x < _MinButtonPressValue)
			{
				HorseManager.instance.AssignSelectedHorseAt(HorseManager.instance._SelectedHorse[2], DataHandler._HorseToBeChanged, 3);
				TextureEnableDisable(2);
				HorseManager.instance._HorseCount = 3;
				ChangeText(HorseManager.instance._HorseCount - 1);
				SoundHandler.instance.HorseSelectionSound();
			}
		}
		else if (item.name == "Horse4Bg")
		{
			if (item.transform.position.x < _MinButtonPressValue)
			{
				HorseManager.instance.AssignSelectedHorseAt(HorseManager.instance._SelectedHorse[3], DataHandler._HorseToBeChanged, 4);
				TextureEnableDisable(3);
				HorseManager.instance._HorseCount = 4;
				ChangeText(HorseManager.instance._HorseCount - 1);
				SoundHandler.instance.HorseSelectionSound();
			}
		}
		else if (item.name == "Horse5Bg")
		{
			if (item.transform.position.x < _MinButtonPressValue)
			{
				HorseManager.instance.AssignSelectedHorseAt(HorseManager.instance._SelectedHorse[4], DataHandler._HorseToBeChanged, 5);
				TextureEnableDisable(4);
				HorseManager.instance._HorseCount = 5;
				ChangeText(HorseManager.instance._HorseCount - 1);
				SoundHandler.instance.HorseSelectionSound();
			}
		}
		else if (item.name == "Horse6Bg")
		{
			if (item.transform.position.x < _MinButtonPressValue)
			{
				HorseManager.instance.AssignSelectedHorseAt(HorseManager.instance._SelectedHorse[5], DataHandler._HorseToBeChanged, 6);
				TextureEnableDisable(5);
				HorseManager.instance._HorseCount = 6;
				ChangeText(HorseManager.instance._HorseCount - 1);
				SoundHandler.instance.HorseSelectionSound();
			}
		}
		else if (item.name == "Horse7Bg")
		{
			if (item.transform.position.x < _MinButtonPressValue)
			{
				HorseManager.instance.AssignSelectedHorseAt(HorseManager.instance._SelectedHorse[6], DataHandler._HorseToBeChanged, 7);
				TextureEnableDisable(6);
				HorseManager.instance._HorseCount = 7;
				ChangeText(HorseManager.instance._HorseCount - 1);
				SoundHandler.instance.HorseSelectionSound();
			}
		}
		else if (item.name == "Horse8Bg" && item.transform.position.x < _MinButtonPressValue)
		{
			HorseManager.instance.AssignSelectedHorseAt(HorseManager.instance._SelectedHorse[7], DataHandler._HorseToBeChanged, 8);
			TextureEnableDisable(7);
			HorseManager.instance._HorseCount = 8;
			ChangeText(HorseManager.instance._HorseCount - 1);
			SoundHandler.instance.HorseSelectionSound();
		}
	}

	/// <summary>
	/// One row per _HorseSelected entry, so each text array needs that many entries; age comes from
	/// _HorseSelected and short sex from _SelectedHorse at the same index.
	/// </summary>
	public void AssignValue()
	{
		string text = null;
		for (int i = 0; i < HorseManager.instance._HorseSelected.Length; i++)
		{
			// Reset per horse; results join with a trailing space, so 3, 1, 5 gives "3 1 5 ".
			text = null;
			_HorseNo[i].text = (i + 1).ToString();
			_HorseName[i].text = HorseManager.instance._HorseSelected[i]._Name;
			_HorseAge[i].text = string.Concat(HorseManager.instance._HorseSelected[i]._Age, "/", HorseManager.instance._SelectedHorse[i]._ShortSex);
			for (int j = 0; j < HorseManager.instance._HorseSelected[i]._PreviousResult.Length; j++)
			{
				text = text + HorseManager.instance._HorseSelected[i]._PreviousResult[j] + " ";
			}
			_PreviousResult[i].text = text;
			_Horseods[i].text = HorseManager.instance._HorseSelected[i]._Odds.ToString();
		}
		// A count of 0 gives -1 here, which TextureEnableDisable skips.
		TextureEnableDisable(HorseManager.instance._HorseCount - 1);
	}

	/// <summary>
	/// Compares the fourth and fifth previous results, so each horse needs five. Fourth below fifth
	/// (2 then 5) shows the decreasing graph, equal (5 and 5) the equal graph, above (6 then 2) the
	/// increasing graph; one stays active.
	/// </summary>
	public void AssignGraphDecresingOrIncresing()
	{
		for (int i = 0; i < HorseManager.instance._HorseSelected.Length; i++)
		{
			if (HorseManager.instance._HorseSelected[i]._PreviousResult[3] < HorseManager.instance._HorseSelected[i]._PreviousResult[4])
			{
				_HorseIncresingGraph[i].gameObject.SetActive(false);
				_HorseDecresingGraph[i].gameObject.SetActive(true);
				_HorseEqualGraph[i].gameObject.SetActive(false);
			}
			else if (HorseManager.instance._HorseSelected[i]._PreviousResult[3] == HorseManager.instance._HorseSelected[i]._PreviousResult[4])
			{
				_HorseIncresingGraph[i].gameObject.SetActive(false);
				_HorseDecresingGraph[i].gameObject.SetActive(false);
				_HorseEqualGraph[i].gameObject.SetActive(true);
			}
			else
			{
				_HorseIncresingGraph[i].gameObject.SetActive(true);
				_HorseDecresingGraph[i].gameObject.SetActive(false);
				_HorseEqualGraph[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// -1 changes nothing. Otherwise all textures hide, the one at pTextureValue shows, and the
	/// object named DailyRaceForm refreshes its buttons through the component matching
	/// OnlineGameHandler._eGameStateMode; that object and component must exist, and other modes
	/// skip the refresh.
	/// </summary>
	public void TextureEnableDisable(int pTextureValue)
	{
		if (pTextureValue != -1)
		{
			for (int i = 0; i < _HorseEnableDisableTexture.Length; i++)
			{
				_HorseEnableDisableTexture[i].SetActive(false);
			}
			_HorseEnableDisableTexture[pTextureValue].SetActive(true);
			switch (OnlineGameHandler._eGameStateMode)
			{
			case OnlineGameHandler.GameStateMode.Online:
				GameObject.Find("DailyRaceForm").GetComponent<DailyRaceFormScreenManagerOnline>().ButtonActiveAtHorseselection();
				break;
			case OnlineGameHandler.GameStateMode.Offline:
				GameObject.Find("DailyRaceForm").GetComponent<DailyRaceFormScreenManager>().ButtonActiveAtHorseselection();
				break;
			}
		}
	}

	/// <summary>
	/// Colours row pValue black and the rest white; a value outside the rows leaves all white. The
	/// other text arrays need at least _HorseNo.Length entries.
	/// </summary>
	private void ChangeText(int pValue)
	{
		for (int i = 0; i < _HorseNo.Length; i++)
		{
			if (pValue != i)
			{
				_HorseNo[i].color = Color.white;
				_HorseName[i].color = Color.white;
				_HorseAge[i].color = Color.white;
				_PreviousResult[i].color = Color.white;
				_Horseods[i].color = Color.white;
			}
			else
			{
				_HorseNo[i].color = Color.black;
				_HorseName[i].color = Color.black;
				_HorseAge[i].color = Color.black;
				_PreviousResult[i].color = Color.black;
				_Horseods[i].color = Color.black;
			}
		}
	}
}
