/*
 * Drives the main menu. It adapts the visible buttons to the external build type, shows the coin
 * balance and runs a scrolling horse banner whose texture changes on each pass. Each button
 * handler loads a main screen and usually a sub-screen, then starts exit fades on both this screen
 * and the TrackSelectionScreen object. The track buttons respond only after the entry animation
 * has finished, which sets mAction. Purchases go through ExternalInterfaceHandler and come back to
 * InAppPurchase, which stores the remove-ads flag in PlayerPrefs.
 */
using UnityEngine;

public class MainMenuScreenManager : GUIItemsManager 
{
    public GUIText _BankBalance;
    public Transform _HorseGUIAnimation;

    /// <summary>
    /// One-based banner horse number; the texture index passed to ChangeHorseAndJocky is always
    /// this minus one.
    /// </summary>
    int mI_HorseNo = 1;
    float mf_HorseTextureSpeed = 0.20f;
    /// <summary>
    /// Set by OnEntryAnimationCompleted; gates the four track buttons so they cannot start a race
    /// during the entry animation.
    /// </summary>
    bool mAction = false;
    [SerializeField] GameObject mg_GiftTexture;

    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;
    public GameObject _RemoveObject,
        _leaderBtn,
        _AchiveBtn,
        AddCoins,
        settingsButton,
        HelpButton,
        playerBtn,
        CoinsBar;

    public GameObject _settingsPrefab;

    void Awake()
    {
        // Both buttons are switched on here so that CustomConditions in Start decides their final
        // visibility for each build type.
        _leaderBtn.SetActive(true);
        _AchiveBtn.SetActive(true);
    }

    void Start() 
    {
        // The base class Init is called explicitly because the unqualified Init() below refers to
        // this class's private Init, which hides it.
        base.Init();
            ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
        CustomConditions();
        DataHandler.instance.ResetAllData();
        // The track selection sub-screen is loaded with the menu; the button handlers later fade
        // it out by looking it up by name.
        GameHandler.instance._SubScreen.LoadScreen("TrackSelectionScreen");
        BalanceUpdate();
        _GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();        
        // Resolves to this class's private Init: picks a random banner horse and shows the gift
        // icon when bonus coins are pending.
        Init();
    }

    private void CustomConditions()
    {
            // Free builds show the remove-ads button unless it was bought, while Premium hides it.
            // The Custom variants hide the leaderboard and achievement buttons and spread
            // settings, help and player across x 0.65, 0.35 and 0.50. The coin store stays only in
            // CustomWithIAP.
            switch (ExternalInterfaceHandler.Instance.BuildType)
            {
                case eEXTERNAL_Build_Type.Free:
                    RemoveAds(false);       
                    break;
                case eEXTERNAL_Build_Type.Premium:
                    _RemoveObject.SetActive(false);     
                    break;
                case eEXTERNAL_Build_Type.Custom:
                    _RemoveObject.SetActive(false);
                    _leaderBtn.SetActive(false);
                    _AchiveBtn.SetActive(false);
                    AddCoins.SetActive(false);
                    CoinsBar.GetComponent<GUIItemButton>().enabled = false;

                    // Entry and exit animations get the same end x, so each button settles at and
                    // leaves from its new spot.
                    settingsButton.GetComponent<MenuItemEntryAnim>()._EndPos.x = 0.65f;
                    settingsButton.GetComponent<MenuItemExitAnim>()._EndPos.x = 0.65f;

                    HelpButton.GetComponent<MenuItemEntryAnim>()._EndPos.x = 0.35f;
                    HelpButton.GetComponent<MenuItemExitAnim>()._EndPos.x = 0.35f;

                    playerBtn.GetComponent<MenuItemEntryAnim>()._EndPos.x = 0.50f;
                    playerBtn.GetComponent<MenuItemExitAnim>()._EndPos.x = 0.50f;
                    break;
                case eEXTERNAL_Build_Type.CustomWithQuit:
                    _RemoveObject.SetActive(false);
                    _leaderBtn.SetActive(false);
                    _AchiveBtn.SetActive(false);
                    AddCoins.SetActive(false);
                    CoinsBar.GetComponent<GUIItemButton>().enabled = false;

                    settingsButton.GetComponent<MenuItemEntryAnim>()._EndPos.x = 0.65f;
                    settingsButton.GetComponent<MenuItemExitAnim>()._EndPos.x = 0.65f;

                    HelpButton.GetComponent<MenuItemEntryAnim>()._EndPos.x = 0.35f;
                    HelpButton.GetComponent<MenuItemExitAnim>()._EndPos.x = 0.35f;

                    playerBtn.GetComponent<MenuItemEntryAnim>()._EndPos.x = 0.50f;
                    playerBtn.GetComponent<MenuItemExitAnim>()._EndPos.x = 0.50f;
                    break;
                case eEXTERNAL_Build_Type.CustomWithIAP:
                    _RemoveObject.SetActive(false);
                    _leaderBtn.SetActive(false);
                    _AchiveBtn.SetActive(false);

                    settingsButton.GetComponent<MenuItemEntryAnim>()._EndPos.x = 0.65f;
                    settingsButton.GetComponent<MenuItemExitAnim>()._EndPos.x = 0.65f;

                    HelpButton.GetComponent<MenuItemEntryAnim>()._EndPos.x = 0.35f;
                    HelpButton.GetComponent<MenuItemExitAnim>()._EndPos.x = 0.35f;

                    playerBtn.GetComponent<MenuItemEntryAnim>()._EndPos.x = 0.50f;
                    playerBtn.GetComponent<MenuItemExitAnim>()._EndPos.x = 0.50f;
                    break;
                case eEXTERNAL_Build_Type.FreeWithOutIAP:
                    _RemoveObject.SetActive(false);
                    AddCoins.SetActive(false);
                    CoinsBar.GetComponent<GUIItemButton>().enabled = false;
                    break;
                case eEXTERNAL_Build_Type.FreeWithAlphonso:
                    // Passing false only reads the stored flag; it never marks the purchase as
                    // made.
                    RemoveAds(false);
                    break;
        }
    }

    public override void OnEntryAnimationCompleted() {
        // From here on, the Track1 to Track4 branches in OnSelectedEvent can run.
        mAction = true;
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
    }

    public override void OnExitAnimationCompleted() {
        
    }

    public override void OnBackButton() 
    {
            // Back on the main menu asks the external interface to quit the application.
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit, string.Empty, null);
    }
    
    public override void OnSelectedEvent(GUIItem item) {
        SoundHandler.instance.ButtonClick();

        if (item.name == "AddCoin") {
            _screenManager.LoadScreen("StoreScreen");
            // Sets MainMenu as the return target stored in userdata, for the store to read.
            _screenManager.userdata = "MainMenu";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            // GameObject.Find only locates an active object with exactly this name; every exit
            // path below depends on it being present.
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        if (item.name == "Achei") {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement, string.Empty, null);
        }

        if (item.name == "LeatherBoard") {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, string.Empty, null);
        }

        if (item.name == "PlayerBtn") {
            _screenManager.LoadScreen("PlayerProfile");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        // Track2 and Track3 also match these branches, which do not check mAction and run before
        // the gated track branches further down.
        if (item.name == "Track2") {
            _screenManager.LoadScreen("TrackData");

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }
        if (item.name == "Track3") {
            _screenManager.LoadScreen("TrackData");

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        if (item.name == "Help") {
            _screenManager.LoadScreen("HelpScreen");
            GameHandler.instance._SubScreen.LoadScreen("InformationPage");

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        if (item.name == "Settings") {
            // FreeWithAlphonso builds use their own settings screen; all other build types share
            // SettingScreenForAndroid.
            if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.FreeWithAlphonso) 
            {
            _screenManager.LoadScreen("SettingScreenForAndroidAlphanso");
            }else{
            _screenManager.LoadScreen("SettingScreenForAndroid");
            }
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        if (item.name == "Credit Page") {
            _screenManager.LoadScreen("CreditPage");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            CreditPagePack.InputHandlerHomeRunDerby.instance._CreditPageEffect = true;

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }
        
        if (item.name == "ActiveBets") {
            _screenManager.LoadScreen("LiveBetsManager");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        if (item.name == "BackBtn") {
            HorseDataOnlineManager.instance.DestroyObject();
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            // The scene change is requested right after the fades are set, in the same call.
            Application.LoadLevel(0);
        }

        if (item.name == "Gift") {

            // Saves the claim time, then schedules a local reminder through the external interface
            // before opening the bonus screen.
            DailyBonusHandler.m_Instance.SaveTime();
			ExternalInterfaceHandler.Instance.SendNotification(
				1,
				86400, 
				"Daily Reward Available Now!!!",
				"Claim Free coins",
				new Color32(0xff, 0x44, 0x44, 0xff),
				true,
				true,
				true,
				string.Empty,
				NotificationExecuteMode.Inexact
			);

            GameHandler.instance._MainScreenManager.LoadScreen("DailyBonusScreen");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            // Clearing the flag means the gift icon stays hidden the next time Init runs, until
            // DailyBonusHandler sets it again.
            DailyBonusHandler.m_Instance._BonusCoins = false;

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        // Each track branch sets the level mode before horse selection and the track texture swap,
        // then opens DailyRaceForm with MainMenu stored as its return target and resets
        // Probability.
        if (item.name == "Track1" && mAction) {
            OnlineGameHandler._GameLevelMode = 1;
            HorseManager.instance.SelectHorseAccordingTogameMode();
            ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(1);
            GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
            GameHandler.instance._MainScreenManager.userdata = "MainMenu";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();

            Probability.instance.Init();

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }
        if (item.name == "Track2" && mAction) {
            OnlineGameHandler._GameLevelMode = 2;
            HorseManager.instance.SelectHorseAccordingTogameMode();
            ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(2);
            GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
            GameHandler.instance._MainScreenManager.userdata = "MainMenu";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();

            Probability.instance.Init();

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        if (item.name == "Track3" && mAction) {
            OnlineGameHandler._GameLevelMode = 3;
            HorseManager.instance.SelectHorseAccordingTogameMode();
            ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(3);
            GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
            GameHandler.instance._MainScreenManager.userdata = "MainMenu";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();

            Probability.instance.Init();

            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        if (item.name == "Track4" && mAction) {
            OnlineGameHandler._GameLevelMode = 4;
            HorseManager.instance.SelectHorseAccordingTogameMode();
            ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(4);
            GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
            GameHandler.instance._MainScreenManager.userdata = "MainMenu";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            SoundHandler.instance.ButtonClick();

            Probability.instance.Init();
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TrackSelectionScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }

        if (item.name == "RemoveAds") {
            // The purchase result arrives later through the InAppPurchase callback with id "1".
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "1", InAppPurchase);
        }
    }

    void RemoveAds(bool pValue) {
            // Only a true argument writes the flag. The switch then reads PlayerPrefs, where an
            // unset key reads as 0 and shows the button. Any stored value other than 0 or 1 leaves
            // the button as it was.
            if (pValue)
            {
                PlayerPrefs.SetInt("RemoveAds", 1);
            }
            switch (PlayerPrefs.GetInt("RemoveAds"))
            {
                case 0:
                    _RemoveObject.SetActive(true);
                    break;
                case 1:
                    _RemoveObject.SetActive(false);
                    break;
            }
        }

    void LateUpdate() {
        // The banner moves right at 0.2 units per second along its own x axis.
        _HorseGUIAnimation.Translate(mf_HorseTextureSpeed * Time.deltaTime, 0, 0);
        // When the banner passes x = 1 it jumps back to 0 and shows the next horse. Starting from
        // 6, it goes to 7 (index 6), then 8 (index 7) and resets to 0, so the next pass gives 1
        // (index 0) and the indices cycle through 0 to 7.
        if (_HorseGUIAnimation.position.x > 1) {
            _HorseGUIAnimation.position = new Vector3(0, _HorseGUIAnimation.position.y, _HorseGUIAnimation.position.z);
            mI_HorseNo++;
            ChangeHorseTexture.instance.ChangeHorseAndJocky(mI_HorseNo - 1);
            if (mI_HorseNo == 8) {
                mI_HorseNo = 0;
            }
        }
    }

    public void BalanceUpdate() {
        // The label is the coin text prefix followed by the balance. The achievement check runs on
        // every refresh.
        _BankBalance.text = DataHandler.instance._CointText + DataHandler.instance._BankBalance.ToString();
		AchievementHandler.mi_Instance.Reach100000Coins ();
    }

    void Init() {
        // Random.Range with integers excludes its upper bound, so the first horse is 1 to 7 and
        // the texture index is 0 to 6.
        mI_HorseNo = Random.Range(1, 8);
        ChangeHorseTexture.instance.ChangeHorseAndJocky(mI_HorseNo - 1);
        // The gift icon is visible only while DailyBonusHandler reports pending bonus coins.
        mg_GiftTexture.SetActive(DailyBonusHandler.m_Instance._BonusCoins);
    }

    /// <summary>
    /// Callback for ExternalInterfaceHandler requests. Only a successful non-consumable purchase
    /// with id "1" changes state, by storing and applying the remove-ads flag.
    /// </summary>
    void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        Debug.Log("InAppPurchase().....Data Received..." + receivedStatus);
        switch (reqType)
        {
            case eEXTERNAL_REQ_TYPE.InAppConsumable:
                if (receivedStatus == "true")
                {
                    switch (requestedId)
                    {
                        case "1":                                
                            break;
                    }
                }
                else
                {
                
                }
                // The loading screen is dismissed whether the purchase succeeded or not.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.StopLoadingScreen, string.Empty, null);
                break;
            case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
                if (receivedStatus == "true")
                {
                    switch (requestedId)
                    {
                        case "1":
                            RemoveAds(true);
                            break;
                        case "2":
                            Debug.Log("InAppNonConsumable: Request 1 completed");
                            break;
                        case "3":
                            break;
                    }
                }
                else
                {
                
                }
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.StopLoadingScreen, string.Empty, null);
                break;
            default:
                // Request types other than the two purchase kinds are logged, and no
                // loading-screen stop is sent for them.
                Debug.Log("InAppPurchase()....Invalid received Data");
                break;
        }
    }
}
