/*
 * Shows one horse at a time from HorseManager's _SelectedHorse list, with Next and Previous
 * buttons to step through it and a back action that goes to a stored return screen. Start reads
 * the starting horse number from HorseManager, sets which arrow buttons are visible and fills
 * every label. LateUpdate then refills the labels and stat bars every frame. The entry and exit
 * animation callbacks save and later restore the main screen manager's userdata, so changes made
 * while this screen is open do not outlast it.
 */
using UnityEngine;

public class HorseDetailsScreenManager : GUIItemsManager {

    public GUITexture _HorseNextBtn;
    public GUITexture _HorsePrevBtn;
    /// <summary>
    /// One-based position of the displayed horse in _SelectedHorse; every lookup in AssignText
    /// indexes with _HorseNo - 1.
    /// </summary>
    public int _HorseNo;
    public GUIText _NameValue, _AgeValue, _WeightValue, _SexValue, _FormValue, _OddsValue, _StartsValue, _FirstValue, _EarningsValue, _Last5RacesValue, _JockeyValue, _Traniner, _Owner;
    public Transform _TopSpeed, _Stamina;
    /// <summary>
    /// Holds the main screen manager's userdata as it was when the entry animation finished, so
    /// OnExitAnimationCompleted can put it back.
    /// </summary>
    string ms_PageName;
    public GUIText _HorseCount;
    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;

    void Start() {
        Init();
        // HorseManager's _HorseCount is used directly as the one-based horse number, so it must
        // lie between 1 and the size of _SelectedHorse.
        _HorseNo = HorseManager.instance._HorseCount;
        print(_HorseNo);
        ChkForBtnActivation();
        AssignText();
        // The fade component is fetched after the labels are filled, but before any back or button
        // event can set its state.
        _GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();
    }

    /// <summary>
    /// If the sub-screen was opened from DailyRaceForm, return there. Otherwise return to the
    /// screen named in _screenManager.userdata, then start this screen's exit fade.
    /// </summary>
    public override void OnBackButton() {
        if (GameHandler.instance._OtherSubScreen.userdata == "DailyRaceForm") {
            _screenManager.LoadScreen("DailyRaceForm");
        } else {
            _screenManager.LoadScreen(_screenManager.userdata);
            // After loading the stored screen, a DailyRaceForm or BetScreen target is replaced
            // with MainMenu as the stored return target.
            if (_screenManager.userdata == "DailyRaceForm") {
                _screenManager.userdata = "MainMenu";
            }
            if (_screenManager.userdata == "BetScreen") {
                _screenManager.userdata = "MainMenu";
            }
        }
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
    }

    public override void OnEntryAnimationCompleted() {
        // Captured here and written back in OnExitAnimationCompleted.
        ms_PageName = GameHandler.instance._MainScreenManager.userdata;
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
    }

    public override void OnExitAnimationCompleted() {
        // Clearing the sub-screen marker means the next back action takes the userdata path unless
        // something sets the marker again.
        GameHandler.instance._OtherSubScreen.userdata = string.Empty;
        GameHandler.instance._MainScreenManager.userdata = ms_PageName;
    }

    public override void OnSelectedEvent(GUIItem item) {
        SoundHandler.instance.ButtonClick();
        if (item.name == "NextHorseBtn") {
            // Nothing here clamps the number. Hiding the arrows in ChkForBtnActivation at 1 and at
            // the list count is what keeps it inside 1..Count.
            _HorseNo += 1;
            ChkForBtnActivation();
            AssignText();
        }
        if (item.name == "PrevHorseBtn") {
            _HorseNo -= 1;
            ChkForBtnActivation();
            AssignText();
        }
        // Same navigation as OnBackButton, repeated for the on-screen back button.
        if (item.name == "BackBtn") {
            if (GameHandler.instance._OtherSubScreen.userdata == "DailyRaceForm") {
                _screenManager.LoadScreen("DailyRaceForm");
            } else {
                _screenManager.LoadScreen(_screenManager.userdata);
                if (_screenManager.userdata == "DailyRaceForm") {
                    _screenManager.userdata = "MainMenu";
                }
                if (_screenManager.userdata == "BetScreen") {
                    _screenManager.userdata = "MainMenu";
                }
            }
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }
    }

    public void ChkForBtnActivation() {
        // The first-horse test comes first, so when the list holds a single horse, Previous is
        // hidden and Next stays shown.
        if (_HorseNo == 1) {
            _HorsePrevBtn.gameObject.SetActive(false);
            _HorseNextBtn.gameObject.SetActive(true);
        } else if (_HorseNo == HorseManager.instance._SelectedHorse.Count) {
            _HorseNextBtn.gameObject.SetActive(false);
            _HorsePrevBtn.gameObject.SetActive(true);
        } else {
            _HorsePrevBtn.gameObject.SetActive(true);
            _HorseNextBtn.gameObject.SetActive(true);
        }
    }

    public void AssignText() {
        ChangeHorseTexture.instance.ChangeHorseAndJocky(_HorseNo - 1);
        string _PreviousResult = null;
        _NameValue.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Name;
        _AgeValue.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Age.ToString();
        _WeightValue.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Weight.ToString(); ;
        _SexValue.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Sex;
        _OddsValue.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Odds.ToString();
        _JockeyValue.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Jockey;
        _Traniner.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Trainer;
        _Owner.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Owner;
        // Joins the previous results, each followed by a space; for results 1, 3 and 2 the label
        // reads "1 3 2 ". With an empty array the string stays null.
        for (int i = 0; i < HorseManager.instance._SelectedHorse[_HorseNo - 1]._PreviousResult.Length; i++) {
            _PreviousResult += HorseManager.instance._SelectedHorse[_HorseNo - 1]._PreviousResult[i] + " ";
        }
        _Last5RacesValue.text = _PreviousResult;
        _StartsValue.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Starts.ToString();
        _FirstValue.text = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Firsts.ToString();
        Vector3 _Scale = _TopSpeed.localScale;
        // Stat values are divided by 1000 to give the bar's x scale: a top speed of 600 gives 0.6.
        _Scale.x = HorseManager.instance._SelectedHorse[_HorseNo - 1]._TopSpeed / 1000f;
        // Moving the centre left by half the width change keeps the left end fixed when one unit
        // of scale spans one unit of position. Going from scale 1 to 0.6 moves it left by 0.2.
        // When the scale is unchanged the shift is zero, so the per-frame calls do not drift.
        _TopSpeed.position = new Vector3(_TopSpeed.position.x - (_TopSpeed.localScale.x - _Scale.x) / 2, _TopSpeed.position.y, _TopSpeed.position.z);
        _TopSpeed.localScale = _Scale;
        _Scale = _Stamina.localScale;
        _Scale.x = HorseManager.instance._SelectedHorse[_HorseNo - 1]._Stamina / 1000f;
        _Stamina.position = new Vector3(_Stamina.position.x - (_Stamina.localScale.x - _Scale.x) / 2, _Stamina.position.y, _Stamina.position.z);
        _Stamina.localScale = _Scale;
        // The denominator is the literal 8 and does not depend on the size of _SelectedHorse.
        _HorseCount.text = _HorseNo.ToString() + "/8";
    }

    void LateUpdate() {
        // Refreshes the labels, bars and horse texture every frame, so changes to HorseManager's
        // data show up without pressing a button.
        AssignText();        
    }
}
