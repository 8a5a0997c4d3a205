/*
 * Pause menu. Resume and the back button reload GamePlayScreen. Leave raises the game quit event,
 * then loads the loading screen. The on and off toggles reapply the quality setting and the idle
 * sound state, then sync the gallop sound's AudioSource with the GallopMusic preference.
 */
using UnityEngine;

public class ResumeManager : GUIItemsManager
{
    #region MONO_BEHAVIOUR
    #endregion

    #region STATES
    #endregion

    #region GUI_ITEMS_MANAGER
    #endregion

    #region ESTABLISHING_GAME_LOGIC
    #endregion

    #region MONO_BEHAVIOUR_FUNCTIONS
    void Start()
    {
        Init();
    }
    #endregion

    #region STATE_FUNCTIONS
    #endregion

    #region GUI_ITEM_MANAGER_FUNCTIONS
    public override void OnEntryAnimationCompleted()
    {
    }
    public override void OnExitAnimationCompleted()
    {
    }

    public override void OnBackButton()
    {
        _screenManager.LoadScreen("GamePlayScreen");
    }
    public override void OnSelectedEvent(GUIItem item)
    {
        SoundHandler.instance.ButtonClick();
        if (item.name == "Resume")
        {
            _screenManager.LoadScreen("GamePlayScreen");
        }
        else if (item.name == "Leave")
        {
            // Quit event listeners run before the loading screen is requested.
            EventManager.GameQuitTrigger();
            _screenManager.LoadScreen("Loading Screen");

		}


        if (item.name == "on")
        {
            print("ON");
            QualityHandler.instance.UpdateSetting();
            // Only "on" destroys the object Unity names "One shot audio", which
            // AudioSource.PlayClipAtPoint creates. A click sound still playing stops.
            Destroy(GameObject.Find("One shot audio"));
            SoundHandler.instance.IdleSoundEnableDisable();
            CheckSetting();
        }
        if (item.name == "off")
        {
            QualityHandler.instance.UpdateSetting();
            SoundHandler.instance.IdleSoundEnableDisable();
            CheckSetting();
        }
    }
    private void CheckSetting()
    {
        // 0 disables and 1 enables the gallop AudioSource; other values leave it as it is.
        // _CreatedGloopSound must exist, or GetComponent throws.
        switch (PlayerPrefs.GetInt("GallopMusic"))
        {
            case 0:
                SoundHandler.instance._CreatedGloopSound.GetComponent<AudioSource>().enabled = false;
                break;
            case 1:
                SoundHandler.instance._CreatedGloopSound.GetComponent<AudioSource>().enabled = true;
                break;
        }
    }
    #endregion
}
