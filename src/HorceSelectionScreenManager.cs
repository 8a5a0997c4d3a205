/*
 * Lists the selected horses in rows and tracks which one is picked. Start fills the rows from
 * HorseManager.instance._SelectedHorse, sets each row's trend graph and restores the highlight for
 * an earlier pick. Tapping a row background picks that horse, while an Info button opens its
 * details in the main screen. The pick is stored as a 1-based _HorseCount on HorseManager, with 0
 * meaning none. Every pick also refreshes the race buttons on the DailyRaceForm object, which is
 * found by name.
 */
using UnityEngine;

public class HorceSelectionScreenManager : ScrollAndPaging
{
	/// <summary>
	/// Parallel per-row arrays indexed by list position; each must be at least as long as the
	/// selected horse list and as _HorseNo for the loops below.
	/// </summary>
	public GUITexture[] _HorseBtn;
	
	public GUIText[] _HorseNo;
	
	public GUIText[] _HorseName;
	
	public GUIText[] _HorseAge;
	
	public GUIText[] _HorseWeight;
	
	public GUIText[] _PreviousResult;
	
	public GUITexture[] _HorseForm;
	
	public GUIText[] _Horseods;
	
	public GUITexture[] _HorseDecresingGraph;
	
	public GUITexture[] _HorseIncresingGraph;
	
	public GUITexture[] _HorseEqualGraph;
	
	public GameObject[] _HorseEnableDisableTexture;
	
	public float _MinButtonPressValue;

    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;

    // Use this for initialization
    void Start ()
    {
        // AssignValue also shows the stored pick's selection texture, which needs the
        // DailyRaceForm object to exist.
        InitScroll ();
		AssignValue ();
		AssignGraphDecresingOrIncresing ();
		
		if (_screenManager.userdata == "TrackData") {
			for (int i = 0; i < _HorseBtn.Length; i++) {
			}
		}
		// A stored pick, e.g. _HorseCount 3, recolours row index 2 and reapplies the selection for
		// slot 3; 0 leaves nothing highlighted.
		if (HorseManager.instance._HorseCount == 0) {
			HorseManager.instance._HorseCount = 0;
		} else {
			ChangeText (HorseManager.instance._HorseCount - 1);
			HorseSelection (HorseManager.instance._HorseCount);
		}

        _GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();

    }

    public override void OnEntryAnimationCompleted()
    {
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
    }

	public override void OnExitAnimationCompleted ()
	{
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{
		// Each Info button stores its 1-based row as _HorseCount and opens HorseDetails in the
		// main screen. It also empties the sub-screen, sets DailyRaceForm as the return target,
		// and starts the exit fade on both this screen and DailyRaceForm.
		if (item.name == "Info1") {
            HorseManager.instance._HorseCount = 1;
			GameHandler.instance._MainScreenManager.LoadScreen ("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			
			// Only Info1 also changes the main screen's return target, and only when it is still
			// MainMenu.
			if(GameHandler.instance._MainScreenManager.userdata == "MainMenu")
				GameHandler.instance._MainScreenManager.userdata = "DailyRaceForm";
			
			GameHandler.instance._OtherSubScreen.userdata = "DailyRaceForm";
			_screenManager.userdata = "DailyRaceForm";
			
			SoundHandler.instance.ButtonClick();
			
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("DailyRaceForm").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		
		else if (item.name == "Info2") {
            HorseManager.instance._HorseCount = 2;
			GameHandler.instance._MainScreenManager.LoadScreen ("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			
			_screenManager.userdata = "DailyRaceForm";
			GameHandler.instance._OtherSubScreen.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("DailyRaceForm").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		
		else if (item.name == "Info3") {
			HorseManager.instance._HorseCount = 3;
            GameHandler.instance._MainScreenManager.LoadScreen ("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			
			_screenManager.userdata = "DailyRaceForm";
			GameHandler.instance._OtherSubScreen.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
			
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("DailyRaceForm").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		
		else if (item.name == "Info4") {
			HorseManager.instance._HorseCount = 4;
            GameHandler.instance._MainScreenManager.LoadScreen ("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			
			_screenManager.userdata = "DailyRaceForm";
			GameHandler.instance._OtherSubScreen.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("DailyRaceForm").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		
		else if (item.name == "Info5") {
			HorseManager.instance._HorseCount = 5;
            GameHandler.instance._MainScreenManager.LoadScreen ("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			_screenManager.userdata = "DailyRaceForm";
			GameHandler.instance._OtherSubScreen.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("DailyRaceForm").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		
		else if (item.name == "Info6") {
			HorseManager.instance._HorseCount = 6;
            GameHandler.instance._MainScreenManager.LoadScreen ("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			
			_screenManager.userdata = "DailyRaceForm";
			GameHandler.instance._OtherSubScreen.userdata = "DailyRaceForm";
			SoundHandler.instance.ButtonClick();
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("DailyRaceForm").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		
		else if (item.name == "Info7") {
			HorseManager.instance._HorseCount = 7;
            GameHandler.instance._MainScreenManager.LoadScreen ("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			_screenManager.userdata = "DailyRaceForm";
			GameHandler.instance._OtherSubScreen.userdata = "DailyRaceForm";		
			SoundHandler.instance.ButtonClick();
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("DailyRaceForm").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		
		else if (item.name == "Info8") {
			HorseManager.instance._HorseCount = 8;
            GameHandler.instance._MainScreenManager.LoadScreen ("HorseDetails");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			_screenManager.userdata = "DailyRaceForm";
			GameHandler.instance._OtherSubScreen.userdata = "DailyRaceForm";		
			SoundHandler.instance.ButtonClick();
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("DailyRaceForm").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
		
		// Row backgrounds pick a horse; the number in each name is passed unchanged as the 1-based
		// slot.
		if (item.name == "Horse1Bg") {
			HorseSelection (1);
		}
		
		if (item.name == "Horse2Bg") {
			HorseSelection (2);
		}
		
		if (item.name == "Horse3Bg") {
			HorseSelection (3);
		}
		
		if (item.name == "Horse4Bg") {
			HorseSelection (4);
		}
		
		if (item.name == "Horse5Bg") {
			HorseSelection (5);
		}
		
		if (item.name == "Horse6Bg") {
			HorseSelection (6);
		}
		if (item.name == "Horse7Bg") {
			HorseSelection (7);
		}
		if (item.name == "Horse8Bg") {
			HorseSelection (8);
		}
	}
	
	/// <summary>
	/// Takes a 1-based slot. Tapping Horse3Bg passes 3, so HorseManager assigns list entry 2 (with
	/// DataHandler._HorseToBeChanged) at slot 3, texture 2 is shown, _HorseCount becomes 3 and row
	/// index 2 turns black.
	/// </summary>
	void HorseSelection (int pValue)
	{
		HorseManager.instance.AssignSelectedHorseAt (HorseManager.instance._SelectedHorse [pValue - 1], DataHandler._HorseToBeChanged, pValue);
		TextureEnableDisable (pValue - 1);
		HorseManager.instance._HorseCount = pValue;
		ChangeText (HorseManager.instance._HorseCount - 1);
		
		SoundHandler.instance.HorseSelectionSound();
		
		// Refreshes the race button pair now that _HorseCount is non-zero; needs an object named
		// DailyRaceForm with that component.
		GameObject.Find("DailyRaceForm").GetComponent <DailyRaceFormScreenManager>().ButtonEffect();
	}
	
	/// <summary>
	/// Fills one row per selected horse: slot number i + 1, name, age/sex, previous results and
	/// odds.
	/// </summary>
	public void AssignValue ()
	{
		string m_PreviousResult = null;
		for (int i = 0; i < HorseManager.instance._SelectedHorse.Count; i++) {
			m_PreviousResult = null;
            _HorseNo [i].text = (i+1).ToString();
			_HorseName [i].text = HorseManager.instance._SelectedHorse [i]._Name;
			_HorseAge [i].text = HorseManager.instance._SelectedHorse [i]._Age + "/" + HorseManager.instance._SelectedHorse [i]._ShortSex;
			// Results are joined with a trailing space, e.g. {3, 1, 2, 5, 4} becomes "3 1 2 5 4 ".
			// The text starts as null, so a horse with no results gets null text.
			for (int j = 0; j < HorseManager.instance._SelectedHorse[i]._PreviousResult.Length; j++) {
				
				m_PreviousResult = m_PreviousResult + HorseManager.instance._SelectedHorse [i]._PreviousResult [j] + " ";
				
			}
			_PreviousResult [i].text = m_PreviousResult;
			_Horseods [i].text = HorseManager.instance._SelectedHorse [i]._Odds.ToString ();
			
		}
		// With _HorseCount 0 this passes -1, which TextureEnableDisable ignores.
		TextureEnableDisable (HorseManager.instance._HorseCount - 1);						
	}
	
	/// <summary>
	/// Compares entries 3 and 4 of each horse's previous results, so every list needs at least
	/// five; exactly one of the three graph objects stays active per row.
	/// </summary>
	public void AssignGraphDecresingOrIncresing ()
	{
		for (int i = 0; i < HorseManager.instance._SelectedHorse.Count; i++) {
			// An entry 3 smaller than entry 4, e.g. 2 then 5, shows the decreasing graph; a larger
			// one shows the increasing graph.
			if (HorseManager.instance._SelectedHorse [i]._PreviousResult [3] < HorseManager.instance._SelectedHorse [i]._PreviousResult [4]) {
				_HorseIncresingGraph [i].gameObject.SetActive (false);
				_HorseDecresingGraph [i].gameObject.SetActive (true);
				_HorseEqualGraph [i].gameObject.SetActive (false);
			} else if (HorseManager.instance._SelectedHorse [i]._PreviousResult [3] == HorseManager.instance._SelectedHorse [i]._PreviousResult [4]) {
				_HorseIncresingGraph [i].gameObject.SetActive (false);
				_HorseDecresingGraph [i].gameObject.SetActive (false);
				_HorseEqualGraph [i].gameObject.SetActive (true);
			} else {
				_HorseIncresingGraph [i].gameObject.SetActive (true);
				_HorseDecresingGraph [i].gameObject.SetActive (false);
				_HorseEqualGraph [i].gameObject.SetActive (false);
			}
				
		}
	}
	
	public void TextureEnableDisable (int pTextureValue)
	{
		// -1 is the no-selection value produced from a _HorseCount of 0.
		if (pTextureValue == -1)
			return;
		
		// Every texture is hidden first so only the chosen slot's texture stays visible; the index
		// must lie inside the array.
		for (int i = 0; i < _HorseEnableDisableTexture.Length; i++) {
			_HorseEnableDisableTexture [i].SetActive (false);
		}
		
		_HorseEnableDisableTexture [pTextureValue].SetActive (true);	
		
		// Each shown selection also reactivates the race form buttons on the DailyRaceForm object.
		GameObject.Find ("DailyRaceForm").GetComponent <DailyRaceFormScreenManager> ().ButtonActiveAtHorseselection ();
	}
	
	void ChangeText (int pValue)
	{
		// The picked row turns black and every other row white; ChangeText(-1) would leave all
		// rows white. _HorseWeight and the graph textures are not recoloured.
		for (int i = 0; i < _HorseNo.Length; i++) {
			if (pValue != i) {
				_HorseNo [i].color = Color.white;
				_HorseName [i].color = Color.white;
				_HorseAge [i].color = Color.white;
				_PreviousResult [i].color = Color.white;
				_HorseForm [i].color = Color.white;
				_Horseods [i].color = Color.white;
			} else {
				_HorseNo [i].color = Color.black;
				_HorseName [i].color = Color.black;
				_HorseAge [i].color = Color.black;
				_PreviousResult [i].color = Color.black;
				_HorseForm [i].color = Color.black;
				_Horseods [i].color = Color.black;
			}
		}	
	}
}
