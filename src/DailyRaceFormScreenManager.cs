/*
 * Drives the daily race form, which loads HorseSelectionScreen into the sub-screen on Start and
 * enables or disables the race button depending on whether a horse is selected. Back returns to
 * the screen stored in _screenManager.userdata, and Race opens BetScreen. Both set this screen's
 * and HorseSelectionScreen's fade state to Exit. Pressing the disabled race button spawns the
 * _SelectHorseFirstPopUp prefab under the PopUpManager object.
 */
using UnityEngine;

public class DailyRaceFormScreenManager : GUIItemsManager {
    public GameObject[] _Button;

    public GameObject _DisableButton;

    public GameObject _EnableButton;

    public Transform _SelectHorseFirstPopUp;

    private Transform mt_PopUp;

    private Transform mt_PopUpParent;

    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;

    // Use this for initialization
    void Start ()
    {
        Init ();
        GameHandler.instance._SubScreen.LoadScreen ("HorseSelectionScreen");
        ButtonEffect ();
        // Requires a scene object named PopUpManager; spawned pop-ups are parented to it.
        mt_PopUpParent = GameObject.Find ("PopUpManager").transform;
        _GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();
    }

    public void ButtonEffect ()
    {
        // A _HorseCount of 0 means no horse is selected, so the disabled race button is shown.
        if (HorseManager.instance._HorseCount == 0) {

            _DisableButton.SetActive (true);
            _EnableButton.SetActive (false);
        } else {
            _DisableButton.SetActive (false);
            _EnableButton.SetActive (true);
        }
    }

    public override void OnEntryAnimationCompleted ()
    {
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
    }

    public override void OnExitAnimationCompleted ()
    {
        PopUphandler.mi_Instance.DestroyGameObjectChild ();
    }
    
    public override void OnBackButton ()
    {
        // userdata holds the screen to return to; it is reset to MainMenu after use so a later
        // back goes home.
        _screenManager.LoadScreen (_screenManager.userdata);
        GameHandler.instance._SubScreen.LoadScreen ("EmptyScreen");
        _screenManager.userdata = "MainMenu";
        
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        GameObject.Find("HorseSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
    }

    public override void OnSelectedEvent (GUIItem item)
    {
        SoundHandler.instance.ButtonClick ();
        if (item.name == "BackBtn") {
            _screenManager.LoadScreen (_screenManager.userdata);
            GameHandler.instance._SubScreen.LoadScreen ("EmptyScreen");
            _screenManager.userdata = "MainMenu";
            
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("HorseSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        if (item.name == "PlayerDetails") {
            _screenManager.LoadScreen ("HorseDetails");
            GameHandler.instance._SubScreen.LoadScreen ("EmptyScreen");
            // Records this screen as the return target for HorseDetails.
            _screenManager.userdata = "DailyRaceForm";            
        }

        if (item.name == "Race") {
            GameHandler.instance._SubScreen.LoadScreen ("EmptyScreen");
            _screenManager.LoadScreen ("BetScreen");
            _screenManager.userdata = "DailyRaceForm";
            
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("HorseSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        if (item.name == "Race Disable") {

            mt_PopUp = Transform.Instantiate (_SelectHorseFirstPopUp) as Transform;
            mt_PopUp.parent = mt_PopUpParent;
            // Each pop-up raises the shared parent by 0.05 units, so repeated presses shift it
            // further up.
            mt_PopUpParent.position += Vector3.up * 0.05f;
        }
    }

    public void ButtonActiveAtHorseselection ()
    {
        for (int i = 0; i < _Button.Length; i++) {
            _Button [i].SetActive (true);
        }
        // Runs after the loop so the enabled/disabled race pair reflects the current horse count.
        ButtonEffect ();
    }
}
