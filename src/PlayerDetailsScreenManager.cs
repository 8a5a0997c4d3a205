/*
 * Scrollable panel of player statistics. Start only sets up scrolling and fetches the fade
 * component. When the entry animation finishes, the text fields are written: the total bank
 * balance comes from PlayerDataHandler, and several lifetime counters come from PlayerPrefs.
 */
using UnityEngine;

public class PlayerDetailsScreenManager : ScrollAndPaging
{
    #region MONO_BEHAVIOUR
    [SerializeField]
    private GUIText _Name;
    [SerializeField]
    private GUIText _TotalBankBalance;
    [SerializeField]
    private GUIText _MaximumBets;
    [SerializeField]
    private GUIText _MaximumWins;
    [SerializeField]
    private GUIText _MaximumLoss;
    [SerializeField]
    private GUIText _AmountWon;
    [SerializeField]
    private GUIText _AmountLoss;
    [SerializeField]
    private GUIText _TotalRaceCount;
    [SerializeField]
    private GUIText _Form;
    [SerializeField]
    private GUIText _WinningStreak;
    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;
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
        InitScroll();
        _GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();
    }
    #endregion

    #region STATE_FUNCTIONS
    #endregion

    #region GUI_ITEM_MANAGER_FUNCTIONS
    public override void OnBackButton()
    {
    }

    public override void OnEntryAnimationCompleted()
    {
        // The name field gets a fixed literal rather than stored player data.
        _Name.text = "Jordan Smith";
        _TotalBankBalance.text = PlayerDataHandler.instance._TotalBankBalance.ToString();
        // PlayerPrefs.GetInt returns 0 for a key never saved, so each counter shows 0 until the
        // game stores it.
        _MaximumBets.text = PlayerPrefs.GetInt("MaximumBets").ToString(); 
        _MaximumWins.text = PlayerPrefs.GetInt("MaximumBetsWon").ToString();
        _MaximumLoss.text = PlayerPrefs.GetInt("MaximumBetsLoss").ToString();
        _AmountWon.text = PlayerPrefs.GetInt("TotalBetsWon").ToString();
        _AmountLoss.text = PlayerPrefs.GetInt("TotalBetsLoss").ToString();
        _TotalRaceCount.text = PlayerPrefs.GetInt("TotalRace").ToString();
        // The winning streak reads the "ContinuesTotalRaceStreak" key, and the key must match
        // exactly where it is saved. _Form is not written anywhere in this class.
        _WinningStreak.text = PlayerPrefs.GetInt("ContinuesTotalRaceStreak").ToString();
    }
    public override void OnExitAnimationCompleted()
    {
    }
    public override void OnSelectedEvent(GUIItem item)
    {

    }
    #endregion


}
