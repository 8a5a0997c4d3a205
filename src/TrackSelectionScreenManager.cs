/*
 * Reacts to taps on four track buttons, but only after the screen's entry animation has finished.
 * A tap on Track1 to Track4 sets the game level mode to that track's number and reselects horses.
 * It then retextures the track, opens the DailyRaceForm screen with "MainMenu" as its userdata,
 * loads EmptyScreen into the sub screen, plays a click and adjusts odds. Finally it sets both this
 * screen's fade component and the MainMenu canvas's fade component to Exit. A small serializable
 * holder for a GUIText array follows.
 */
using UnityEngine;
using TestingHorseNewData;

public class TrackSelectionScreenManager : GUIItemsManager
{
    /// <summary>
    /// Selection gate: false until OnEntryAnimationCompleted runs, so taps during the entry
    /// animation are ignored. Nothing in this class sets it back to false.
    /// </summary>
    private bool mAction = false;
  
    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;

    #region UNITY FUNCTIONS

    private void Start()
    {
		Init();
        // The fade component must sit on this same GameObject. It is cached here and written later
        // by the entry-animation and selection handlers.
        _GUIFadeInFadeInOut = this.gameObject.GetComponent<GUIFadeInFadeInOnt>();
    }
	#endregion

	#region Gui_Manager_Overrides

	public override void OnBackButton ()
	{
	}
	public override void OnEntryAnimationCompleted ()
	{


		// Opens the selection gate and puts the fade state into None once the screen is fully
		// shown.
		mAction = true;
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;

      
	}
	
	public override void OnExitAnimationCompleted ()
	{
	}
	public override void OnSelectedEvent (GUIItem item)
    {
        // Each branch needs both a matching button name and the open gate. For example, a tap on
        // "Track2" after the entry animation sets _GameLevelMode to 2 and passes 2 to the texture
        // and odds calls.
        if (item.name == "Track1" && mAction)
        {
            OnlineGameHandler._GameLevelMode = 1;
            HorseManager.instance.SelectHorseAccordingTogameMode();
            ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(1);
            GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
            GameHandler.instance._MainScreenManager.userdata = "MainMenu";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();
            TestingHorseNewData.TestHorseGameResultTest.Instance.DifferentEnvOdds(1);
            // Puts this screen's own fade component into Exit.
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;


            // GameObject.Find only returns an active object, so an active object named "MainMenu"
            // with the fade component is needed here. Otherwise the next line dereferences null.
            GameObject _currentCanvas = GameObject.Find("MainMenu");
            _currentCanvas.GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;


        }


        if (item.name == "Track2" && mAction)
        {
            OnlineGameHandler._GameLevelMode = 2;
            HorseManager.instance.SelectHorseAccordingTogameMode();
            ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(2);
            GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
            GameHandler.instance._MainScreenManager.userdata = "MainMenu";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();
            TestingHorseNewData.TestHorseGameResultTest.Instance.DifferentEnvOdds(2);

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;

            GameObject _currentCanvas = GameObject.Find("MainMenu");
            _currentCanvas.GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;

        }


        if (item.name == "Track3" && mAction)
        {
            OnlineGameHandler._GameLevelMode = 3;
            HorseManager.instance.SelectHorseAccordingTogameMode();
            ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(3);
            GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
            GameHandler.instance._MainScreenManager.userdata = "MainMenu";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();
            // Only tracks 3 and 4 call ChangeOdds, and they call it before DifferentEnvOdds.
            // Tracks 1 and 2 skip it.
            TestingHorseNewData.TestHorseGameResultTest.Instance.ChangeOdds();
            TestingHorseNewData.TestHorseGameResultTest.Instance.DifferentEnvOdds(3);
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;

            GameObject _currentCanvas = GameObject.Find("MainMenu");
            _currentCanvas.GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;

        }

        if (item.name == "Track4" && mAction)
        {
            OnlineGameHandler._GameLevelMode = 4;
            HorseManager.instance.SelectHorseAccordingTogameMode();
            ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(4);
            GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
            GameHandler.instance._MainScreenManager.userdata = "MainMenu";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();
            TestingHorseNewData.TestHorseGameResultTest.Instance.ChangeOdds();
            TestingHorseNewData.TestHorseGameResultTest.Instance.DifferentEnvOdds(4);
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;


            GameObject _currentCanvas = GameObject.Find("MainMenu");
            _currentCanvas.GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;

        }
    }
	#endregion
}

/// <summary>
/// Marked serializable so Unity can store and edit the GUIText array on whatever component holds
/// this class.
/// </summary>
[System.Serializable]
public class GUITextValue
{
    public GUIText[] _HorseTextData;

    public GUITextValue()
    {
    }
}
