/*
 * Coin store popup with four packs and a rewarded video. Each pack button sends an InAppConsumable
 * request through ExternalInterfaceHandler, with the pack number as its id and InAppPurchase as
 * the reply handler. On a "true" reply, InAppPurchase passes that pack's entry of _StoresBalance
 * to DataHandler's UpdateBankBalance and refreshes the bet screen text. WatchAds works the same
 * way, with a fixed reward of 100. Close and back both empty the sub screen and re-enable main
 * screen input.
 */
using UnityEngine;
using System.Diagnostics;

public class NoMoreCoins : GUIItemsManager
{
    #region MONO_BEHAVIOUR
    /// <summary>
    /// Coin amounts per pack. Index 0 to 3 maps to request ids "1" to "4", so at least four entries
    /// are needed or a successful fourth pack throws.
    /// </summary>
    public int[] _StoresBalance;
    public GUIText[] _CoinsMoneyValue;
    #endregion

    #region STATES
    #endregion

    #region GUI_ITEMS_MANAGER
    #endregion

    #region ESTABLISHING_GAME_LOGIC
    #endregion

    #region MONO_BEHAVIOUR_FUNCTIONS
    /// <summary>
    /// Four store product identifier strings, one per pack in order, set in Awake.
    /// </summary>
    private string[] ids;
    void Awake()
    {
        ids = new string[] { "YOUR_PRODUCT_ID_1500_COINS","YOUR_PRODUCT_ID_9000_COINS","YOUR_PRODUCT_ID_13650_COINS","YOUR_PRODUCT_ID_22500_COINS"};
    }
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
        GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
        GameHandler.instance._MainScreenManager.EnableInput();
    }
    /// <summary>
    /// Disables input on both the main screen and the sub screen, then asks the host to show a
    /// loading screen. The callback passed is null, so no reply is handled here.
    /// </summary>
    private void MacStartLoadingScreen(string index)
    {
        GameHandler.instance._MainScreenManager.DisableInput();
        GameHandler.instance._SubScreen.DisableInput();
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.StartLoadingScreen, string.Empty, null);
    }
    public override void OnSelectedEvent(GUIItem item)
    {
        SoundHandler.instance.ButtonClick();
        if (item.name == "CloseBtn")
        {
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            GameHandler.instance._MainScreenManager.EnableInput();
        }
        else if (item.name == "Pack1")
        {
            // The id sent here, "1" to "4", is what InAppPurchase switches on to choose the
            // _StoresBalance index.
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "1", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));

        }
        else if (item.name == "Pack2")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "2", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));

        }

        else if (item.name == "Pack3")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "3", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));

        }
        else if (item.name == "Pack4")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "4", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));
        }
        else if (item.name == "WatchAds")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(ShowVideoAds));
        }
    }
    
    /// <summary>
    /// Reply handler for purchase requests. It first asks the host to stop the loading screen,
    /// whatever the outcome. Coins are credited only when the type is InAppConsumable and the
    /// status is exactly "true". Any other status, or an id outside "1" to "4", changes no balance.
    /// </summary>
    private void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId,string receivedStatus)
    {
        UnityEngine.Debug.Log("InAppPurchase().....Data Received..." + receivedStatus);
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.StopLoadingScreen, string.Empty,null);
        switch (reqType)
        {
            case eEXTERNAL_REQ_TYPE.InAppConsumable:
                {
                    // The comparison is an exact, case-sensitive string match, so "True" or "1"
                    // counts as failure.
                    if (receivedStatus == "true")
                    {
                        switch (requestedId)
                        {
                            case "1":
                                // For example, if _StoresBalance[0] is 1500, a "true" reply for id
                                // "1" passes 1500 to UpdateBankBalance.
                                DataHandler.instance.UpdateBankBalance(_StoresBalance[0]);
				                // BetScreen is found by name on every success so its balance text
				                // is redrawn. If no active object has that name, Find returns null
				                // and this line throws.
				                GameObject.Find("BetScreen").GetComponent<BetScreenManager>().AssignTextValue();
                                break;
                            case "2":
                                DataHandler.instance.UpdateBankBalance(_StoresBalance[1]);
                                GameObject.Find("BetScreen").GetComponent<BetScreenManager>().AssignTextValue();
                                break;
                            case "3":
                                DataHandler.instance.UpdateBankBalance(_StoresBalance[2]);
                                GameObject.Find("BetScreen").GetComponent<BetScreenManager>().AssignTextValue();
                                break;
                            case "4":
                                DataHandler.instance.UpdateBankBalance(_StoresBalance[3]);
                                GameObject.Find("BetScreen").GetComponent<BetScreenManager>().AssignTextValue();
                                break;
                        }
                    }
		    else {
			
		    }
                    break;
                }
            // Non-consumable replies credit nothing. This branch only logs for id "2" and sends a
            // second StopLoadingScreen request.
            case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
                {
                    if (receivedStatus == "true")
                    {
                        switch (requestedId)
                        {
                            case "1":
                                break;
                            case "2":
                                UnityEngine.Debug.Log("InAppNonConsumable: Request 1 completed");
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
                }
            default:
                {
                    UnityEngine.Debug.Log("InAppPurchase()....Invalid received Data");
                    break;
                }
        }
    }
    /// <summary>
    /// Reply handler for the rewarded video. A "true" status passes a fixed 100 to
    /// UpdateBankBalance and refreshes the bet screen text. Any other status changes nothing, and
    /// an unexpected request type only logs.
    /// </summary>
    private void ShowVideoAds(eEXTERNAL_REQ_TYPE reqType, string requestedId,string receivedStatus)
    {
        UnityEngine.Debug.Log("ShowVideoAds().....Data Received..." + receivedStatus);
        switch (reqType)
        {
            case eEXTERNAL_REQ_TYPE.Show_Video_Ads:
                {
                    if (receivedStatus == "true")
                    {
                        DataHandler.instance.UpdateBankBalance(100);
                        GameObject.Find("BetScreen").GetComponent<BetScreenManager>().AssignTextValue();
                    }
                    else
                    {
                    }
                    break;
                }
            default:
                {
                    UnityEngine.Debug.Log("ShowVideoAds()....Invalid received Data");
                    break;
                }
        }
    }

    #endregion
}
