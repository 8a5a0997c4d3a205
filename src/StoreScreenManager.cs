/*
 * Runs the coin store screen. Button presses send in-app purchase or rewarded-video requests
 * through ExternalInterfaceHandler, passing InAppPurchase or ShowVideoAds as the callback. When
 * the reply status is "true", the callback credits the bank through DataHandler, spawns a coin
 * effect at the pressed button and refreshes the balance text two seconds later. Which remove-ads
 * and watch-video buttons are visible depends on the build type and on the "RemoveAds" PlayerPrefs
 * flag. Back navigation loads the screen named in _screenManager.userdata and then clears that
 * value.
 */
using UnityEngine;
using System.Collections;

public class StoreScreenManager : GUIItemsManager
{
    /// <summary>
    /// Coin amounts per pack: index 0 to 5 pays out for request ids "1" to "6". For example, a
    /// successful "3" credits _StoresBalance[2]. The array must have at least six entries for every
    /// pack to be payable.
    /// </summary>
    public int [] _StoresBalance;
    public GUIText _TotalCoins;
    /// <summary>
    /// Balance last read from PlayerPrefs "BankBalance" by UpdateText. It is used only for display.
    /// </summary>
    int mTotalCoins;

    public GameObject _RemoveObject;
    public GameObject _WatchVideo;
    public GameObject _WatchVideoAtRemoveAds;

    public Transform _CoinEffect;
    /// <summary>
    /// Most recently spawned coin effect. Each CoinAnimation call overwrites it.
    /// </summary>
    Transform mt_CoinObject;

    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;

    /// <summary>
    /// Name of the last selected GUI item, written at the end of every OnSelectedEvent, back button
    /// included.
    /// </summary>
    public string ms_CoinAnimationButton;
	// Use this for initialization
	void Start () 
    {
        Init();	
        // The fade component must sit on this same GameObject, because the entry and back handlers
        // write its state.
        _GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();
        UpdateText();
        // Free and FreeWithAlphonso builds call RemoveAds(false), which only applies the stored
        // flag. Every other build type hides the remove-ads and watch-video buttons and shows the
        // alternate video button.
        if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Free)
        {
            RemoveAds(false);
        }
        else if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.FreeWithAlphonso)
        {
            RemoveAds(false);
        }
        else
        {
            _RemoveObject.SetActive(false);
            _WatchVideo.SetActive(false);
            _WatchVideoAtRemoveAds.SetActive(true);
        }
	}

    /// <summary>
    /// Differs from Start: Premium and the custom or no-IAP types only hide the remove-ads button
    /// and leave the video buttons untouched. Build types not listed change nothing.
    /// </summary>
    void CustomConditions()
    {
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
            break;

        case eEXTERNAL_Build_Type.CustomWithQuit:
            _RemoveObject.SetActive(false);
            break;

        case eEXTERNAL_Build_Type.CustomWithIAP:
            _RemoveObject.SetActive(false);
            break;

        case eEXTERNAL_Build_Type.FreeWithOutIAP:
            _RemoveObject.SetActive(false);
            break;

        case eEXTERNAL_Build_Type.FreeWithAlphonso:
            RemoveAds(false);
            break;
        }
    }

    void CoinAnimation(string pItem)
    {
        // Spawns the effect at the scene object whose name is pItem, so an active object with
        // exactly that name must exist.
        mt_CoinObject = Instantiate(_CoinEffect, GameObject.Find(pItem).transform.position, Quaternion.identity) as Transform;
        // Parenting under this screen keeps the effect in the screen's hierarchy, so it is
        // destroyed together with the screen.
        mt_CoinObject.parent = transform;
        foreach(Transform child in mt_CoinObject)
        {
            // Every direct child of the effect prefab needs a RandomSZpeed component. Each child
            // gets the source object name and the target name "CoinValue".
            child.gameObject.GetComponent<RandomSZpeed>().Init(pItem, "CoinValue");
        }
    }

    public override void OnEntryAnimationCompleted()
    {
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
    }
    public override void OnExitAnimationCompleted() { }
    public override void OnBackButton()
    {
        // LoadScreen reads userdata before it is cleared. Clearing it afterwards stops a later
        // visit from reusing an old return target.
        _screenManager.LoadScreen(_screenManager.userdata);
        _screenManager.userdata = string.Empty;
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
    }

    void MacStartLoadingScreen(string index)
    {
    }

    /// <summary>
    /// Each name test runs on its own. Pack1 to Pack6 send consumable ids "1" to "6", and RemoveAds
    /// sends non-consumable id "1". Results arrive later through the callback passed with the
    /// request, not in this method.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {
        SoundHandler.instance.ButtonClick();
        // The empty-name check has no body, so an unnamed item falls through to the other checks.
        if (item.name == string.Empty)
        {
        }
        if (item.name == "BackBtn")
        {
            _screenManager.LoadScreen(_screenManager.userdata);
            _screenManager.userdata = string.Empty;
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }
        if (item.name == "Pack1")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "1", this.InAppPurchase);
        }
        if (item.name == "Pack2")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "2", this.InAppPurchase);
        }
        if (item.name == "Pack3")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "3", this.InAppPurchase);
        }
        if (item.name == "Pack4")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "4", this.InAppPurchase);
        }
        if (item.name == "Pack5")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "5", this.InAppPurchase);
        }
        if (item.name == "Pack6")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "6", this.InAppPurchase);
        }
        if (item.name == "WatchVideo")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, string.Empty, this.ShowVideoAds);
        }
        if (item.name == "RemoveAds")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "1", this.InAppPurchase);
        }
        ms_CoinAnimationButton = item.name;
    }

    /// <summary>
    /// Callback for purchase requests. Only the exact string "true" counts as success, and
    /// requestedId is matched against the id that was sent. Example: Pack2 sends "2", and a "true"
    /// reply credits _StoresBalance[1], schedules the text refresh and plays the effect from
    /// "Pack2".
    /// </summary>
    void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        Debug.Log("InAppPurchase().....Data Received..."+receivedStatus);
        switch (reqType)
        {
            case eEXTERNAL_REQ_TYPE.InAppConsumable:
                if (receivedStatus == "true")
                {
                    switch(requestedId)
                    {
                        case "1" :
                            DataHandler.instance.UpdateBankBalance(_StoresBalance[0]);
                            // The label is refreshed from PlayerPrefs two seconds later rather
                            // than at once.
                            StartCoroutine(DelayUpdateText());
                            CoinAnimation("Pack1");
                            break;

                        case "2" :
                            DataHandler.instance.UpdateBankBalance(_StoresBalance[1]);
                            StartCoroutine(DelayUpdateText());
                            CoinAnimation("Pack2");
                            break;

                        case "3" :
                            DataHandler.instance.UpdateBankBalance(_StoresBalance[2]);
                            StartCoroutine(DelayUpdateText());
                            CoinAnimation("Pack3");
                            break;

                        case "4" :
                            DataHandler.instance.UpdateBankBalance(_StoresBalance[3]);
                            StartCoroutine(DelayUpdateText());
                            CoinAnimation("Pack4");
                            break;

                        case "5" :
                            DataHandler.instance.UpdateBankBalance(_StoresBalance[4]);
                            StartCoroutine(DelayUpdateText());
                            CoinAnimation("Pack5");
                            break;

                        case "6" :
                            DataHandler.instance.UpdateBankBalance(_StoresBalance[5]);
                            StartCoroutine(DelayUpdateText());
                            CoinAnimation("Pack6");
                            break;
                    }
                }
                break;

            // Non-consumable id "1" stores the remove-ads flag and swaps the buttons. Ids "2" and
            // "3" have no effect beyond a log line.
            case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
                if (receivedStatus == "true")
                {
                    switch(requestedId)
                    {
                        case "1" :
                            RemoveAds(true);  
                            break;

                        case "2" :
                            Debug.Log("InAppNonConsumable: Request 1 completed");
                            break;

                        case "3" :
                            break;
                    }
                }
                // StopLoadingScreen is sent for non-consumable replies whatever their status. The
                // consumable branch sends no such request.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.StopLoadingScreen, string.Empty, null);
                break;

            default:
                Debug.Log("InAppPurchase()....Invalid received Data");
                break;
        }

    }

    /// <summary>
    /// Callback for rewarded video. A "true" status credits a fixed 100 coins and plays the effect
    /// from the "WatchVideo" button.
    /// </summary>
    void ShowVideoAds(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        Debug.Log("ShowVideoAds().....Data Received..."+receivedStatus);

        switch (reqType)
        {
            case eEXTERNAL_REQ_TYPE.Show_Video_Ads:
                if (receivedStatus == "true")
                {
                    DataHandler.instance.UpdateBankBalance(100);
                    StartCoroutine(DelayUpdateText());
                    CoinAnimation("WatchVideo");
                }
                break;

            default:
                Debug.Log("ShowVideoAds()....Invalid received Data");
                break;
        }

    }

    void UpdateText()
    {
        // Reads the balance straight from PlayerPrefs rather than from DataHandler. With a coin
        // prefix and 250 stored, the label shows the prefix followed by "250".
        mTotalCoins = PlayerPrefs.GetInt("BankBalance");
        _TotalCoins.text = DataHandler.instance._CointText + mTotalCoins.ToString();
    }

    /// <summary>
    /// Not called in this file. Unlike ShowVideoAds, it credits 100 coins and updates the label
    /// immediately, with no effect.
    /// </summary>
    void WatchVideoCallBack()
    {
        DataHandler.instance.UpdateBankBalance(100);
        UpdateText();
    }

    IEnumerator DelayUpdateText()
    {
        // Two-second wait before the label is re-read.
        yield return new WaitForSeconds(2);
        UpdateText();
    }

    /// <summary>
    /// Passing true stores 1 under "RemoveAds"; passing false only applies what is stored. A flag
    /// of 0, which is also the GetInt default when the key was never set, shows the remove-ads
    /// button. A flag of 1 hides it and the watch-video button and shows the alternate button. Any
    /// other value changes nothing.
    /// </summary>
    void RemoveAds(bool pValue)
    {
        if (pValue == true)
        {
            PlayerPrefs.SetInt("RemoveAds", 1);
        }

        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            _RemoveObject.SetActive(true);
            _WatchVideoAtRemoveAds.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            _RemoveObject.SetActive(false);
            _WatchVideo.SetActive(false);
            _WatchVideoAtRemoveAds.SetActive(true);
        }
    }
}
