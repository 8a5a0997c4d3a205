/*
 * Shows the player's ten most recent betting records in a scrollable panel. When the entry
 * animation finishes, it fills each of ten rows of text fields from the matching entry in
 * PlayerHistoryManager's shared player details list. The columns are track number, bet amount,
 * win, loss and remaining balance.
 */
using UnityEngine;


public class HistoryDetailsManager : ScrollAndPaging
{
    #region MONO_BEHAVIOUR
    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;
    
    [SerializeField]
    private GUIText[] _TrackNo;
    [SerializeField]
    private GUIText[] _AmountBet;
    [SerializeField]
    private GUIText[] _Win;
    [SerializeField]
    private GUIText[] _Loss;
    [SerializeField]
    private GUIText[] _RemainingBalance;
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
        // Looked up at Start rather than assigned in the Inspector. Unity's GetComponent gives
        // null if this object has no such component.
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
        // The count of ten is fixed. Each of the five arrays and the shared details list need at
        // least ten entries, or indexing throws. Row i of every column reads entry i.
        for (int i = 0; i < 10; i++)
        {
            _TrackNo[i].text = PlayerHistoryManager.m_Instance._PlayerDetails[i]._TrackNumber;
            _AmountBet[i].text = PlayerHistoryManager.m_Instance._PlayerDetails[i]._BetAmount;
            _Win[i].text = PlayerHistoryManager.m_Instance._PlayerDetails[i]._WonAmount;
            _Loss[i].text = PlayerHistoryManager.m_Instance._PlayerDetails[i]._LossAmount;
            _RemainingBalance[i].text = PlayerHistoryManager.m_Instance._PlayerDetails[i]._RemainningAmount;
        }



    }
    public override void OnExitAnimationCompleted()
    {
    }
    public override void OnSelectedEvent(GUIItem item)
    {
       
    }
    #endregion

}
