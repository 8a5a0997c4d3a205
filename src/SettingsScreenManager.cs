/*
 * Settings menu that works with the platform layer through ExternalInterfaceHandler. Start hides
 * the leaderboard and achievement buttons for the three custom build types. For one other build
 * type it checks the mic status every half second to swap the opt-out buttons. Clicks send
 * sign-in, sign-out, achievement, score and mic requests, whose callbacks refresh the sign-in
 * label or the mic buttons. Other clicks toggle quality and background sound or open the privacy
 * page, and back returns to MainMenu with an Exit fade.
 */
using UnityEngine;


public class SettingsScreenManager : GUIItemsManager
{
    #region MONO_BEHAVIOUR
    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;
    public GameObject _LeaderBoardBtn;
    public GameObject _AchiveBtn;
    public GameObject _Signintext;
    public GameObject _Signouttext;
    public GameObject _OptOutOn;
    public GameObject _OptOutoff;
	#endregion

	#region STATES
	#endregion

	#region GUI_ITEMS_MANAGER
	#endregion

	#region ESTABLISHING_GAME_LOGIC
	#endregion

	#region MONO_BEHAVIOUR_FUNCTIONS
    void Awake()
    {
        // Shown in Awake so that Start can hide them for custom builds; any other build type keeps
        // them visible.
        _LeaderBoardBtn.SetActive(true);
        _AchiveBtn.SetActive(true);
    }
	void Start()
    {
        Init();
        if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Custom ||
            ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.CustomWithQuit ||
            ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.CustomWithIAP)
        {
            _LeaderBoardBtn.SetActive(false);
            _AchiveBtn.SetActive(false);

        }
        if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.FreeWithAlphonso)
            InvokeRepeating("SetMicButtonStatus", 0, 0.5f);

        _GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();
        
     }
	#endregion

	#region STATE_FUNCTIONS
	#endregion

	#region GUI_ITEM_MANAGER_FUNCTIONS
    /// <summary>
    /// Shared reply handler for the sign-in, sign-out, achievement and score requests. It ignores
    /// the reply and re-reads IsUserSignedIn.
    /// </summary>
    private void SignInCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId,string receivedStatus)
    {
        ChangeSignInButtonStatus();
    }
    public override void OnEntryAnimationCompleted()
    {
        ChangeSignInButtonStatus();
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
        
    }

    private void ChangeSignInButtonStatus()
    {
        // Exactly one of the two labels is active, chosen by the current sign-in state.
        if (ExternalInterfaceHandler.Instance.IsUserSignedIn)
        {
            _Signintext.SetActive(true);
            _Signouttext.SetActive(false);
        }
        else
        {
            _Signintext.SetActive(false);
            _Signouttext.SetActive(true);
        }
    }

    public override void OnExitAnimationCompleted()
	{
	}

    public override void OnBackButton()
    {
        _screenManager.LoadScreen("MainMenu");
        // The Exit fade state is set after MainMenu is requested, the same order as the BackBtn
        // click.
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
    }

	public override void OnSelectedEvent(GUIItem item)
    {
        SoundHandler.instance.ButtonClick();
        if (item.name == "BackBtn")
        {
            _screenManager.LoadScreen("MainMenu");
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }
        if (item.name == "OptOutOn")
        {
            // OptOutOn sends mic status "1" and OptOutOff sends "0". The buttons are then set from
            // IsMicOn in MicCallback, not from the value sent.
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus, "1", new ExternalInterfaceHandler.ReceivedCallBack(MicCallback));
        }
        else if (item.name == "OptOutOff")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus, "0", new ExternalInterfaceHandler.ReceivedCallBack(MicCallback));
        }
        else if (item.name == "PrivacyPolicy")
        {
            Application.OpenURL("https://policy.example/privacy-policy");
        }

        if (item.name == "on")
        {
            print("ON");
            // Both toggles pass false to BgSoundEnableDisable. Only "on" also destroys the "One
            // shot audio" object that PlayClipAtPoint creates.
            QualityHandler.instance.UpdateSetting();
            Destroy(GameObject.Find("One shot audio"));
            SoundHandler.instance.BgSoundEnableDisable(false);
        }
        if (item.name == "off")
        {
            QualityHandler.instance.UpdateSetting();
            SoundHandler.instance.BgSoundEnableDisable(false);
        }
        if (item.name == "GallopMusic")
        {
        
        }
        if (item.name == "GraphicsSetting")
        {
        
        }
        if (item.name == "PushNotificationSettings")
        { }
        else if(item.name == "Achei")
        {
            // Achievement and score requests also use SignInCallBack, so the sign-in label is
            // redrawn after each reply.
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
        }
        else if (item.name == "LeatherBoard")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
        }
        else if (item.name == "Google Sign")
        {
            // One button does both jobs: signed in sends SignOut, otherwise SignIn. The label
            // updates in SignInCallBack when the reply arrives.
            if (ExternalInterfaceHandler.Instance.IsUserSignedIn)
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.SignOut, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
            }
            else 
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.SignIn, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
            } 
             
        }
    }

    private void MicCallback(eEXTERNAL_REQ_TYPE requestType,string requestedID,string result )
    {
        SetMicButtonStatus();
    }

    private void SetMicButtonStatus()
    {
        // Mic on shows the off opt-out button and hides the on one; mic off does the reverse.
        bool _MicStatus = ExternalInterfaceHandler.Instance.IsMicOn;
        Debug.Log("Mic Statsu Checking");
        if (_MicStatus)
        {
            _OptOutoff.SetActive(true);
            _OptOutOn.SetActive(false);
        }
        else
        {
            _OptOutoff.SetActive(false);
            _OptOutOn.SetActive(true);

        }
    }
    #endregion
}
