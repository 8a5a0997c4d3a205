/*
 * Lists the player's placed bets as rows of text, each with a delete button, and lets the player
 * remove a bet from that list. Awake and every Update size the scroll page from how many bets
 * exceed six. Start builds the rows once through AssignText and UpdateText, and OnSelectedEvent
 * handles a press on a row named Bet1 to Bet20. A delete reads the bet's amount and box multiplier
 * from BetManager, passes that product to DataHandler, removes the bet, then refreshes the
 * TrackData screen and rebuilds the rows. UpdateText reads one of four bet lists chosen by
 * OnlineGameHandler._GameLevelMode, while deletion and page sizing use
 * BetManager.instance._PlayerBets.
 */
using UnityEngine;

/// <summary>
/// Inherits from ScrollAndPaging, which supplies _Pages, SetPageSize, InitScroll, cameraObject and
/// the two overridden event hooks, since none of them is declared in this class.
/// </summary>
public class TotalBetScreenManager : ScrollAndPaging
{
    /// <summary>
    /// Set only in the UpdateText branches where _ValueAccordingBetsCount is above 20, to that
    /// count divided by ten with integer division (27 gives 2). The other branches reuse whatever
    /// value it last held, which is zero unless set on the component or by an earlier call.
    /// </summary>
    public int multiplier;
    /// <summary>
    /// Row labels, indexed in parallel with _DeleteBetBtn. UpdateText's hiding loops run up to
    /// index 19, so both arrays need at least twenty entries.
    /// </summary>
    public GUIText[] _BetsDetails;
    public GUITexture[] _DeleteBetBtn;
    /// <summary>
    /// Static handle to the last instance that ran Start. It is assigned after the first
    /// AssignText, so it is still unset while that first build runs.
    /// </summary>
    public static TotalBetScreenManager instance;
    /// <summary>
    /// Count of _PlayerBets1 taken once in Start, regardless of game mode. UpdateText uses it in
    /// every mode to choose between the paged branch (above 20) and the plain branch, and deletions
    /// do not refresh it.
    /// </summary>
    public int _ValueAccordingBetsCount;
    /// <summary>
    /// Number of bets beyond the first six, recomputed in Awake and every Update; it is zero when
    /// six or fewer bets exist.
    /// </summary>
    public int _BetCount;
    /// <summary>
    /// Page-size growth added for each bet beyond six.
    /// </summary>
    public float _ChangeMul = 0.055f;
    /// <summary>
    /// Floor of the page size, and the whole size when six or fewer bets exist.
    /// </summary>
    public float _MinSliderValue = 0.0001f;
    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;
    /// <summary>
    /// Runs the same page-size calculation as Update, once before Start, so a size is already set
    /// when InitScroll runs.
    /// </summary>
    void Awake()
    {
        _BetCount = BetManager.instance._PlayerBets.Count;

        // Only bets past the sixth count. For example, 10 bets leave _BetCount at 4, giving 4 *
        // 0.055 + 0.0001 = 0.2201, while 0 to 6 bets give just 0.0001.
        if(_BetCount<=6)
        {
            _BetCount = 0;
        }
        else
        {
            _BetCount = _BetCount-6;
        }
        // Stores the result in the inherited _Pages before handing it to SetPageSize.
        _Pages = (( _BetCount*_ChangeMul) + _MinSliderValue);
        SetPageSize(_Pages);
    }
	// Use this for initialization
	void Start () 
    {
        // InitScroll runs before the rows are built, and the bet count is captured next because
        // UpdateText branches on it.
        InitScroll();
        
        // Taken from _PlayerBets1 even when the game mode selects another list, so modes 2 to 4
        // compare their own list against this count.
        _ValueAccordingBetsCount = BetManager.instance._PlayerBets1.Count;
        AssignText();
        instance = this;
        // OnEntryAnimationCompleted dereferences this reference, so it depends on Start having run
        // and on a GUIFadeInFadeInOnt being on the same GameObject.
        _GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();
	}

    /// <summary>
    /// Called by the base class when the entry animation ends; it sets the fade component's state
    /// back to None.
    /// </summary>
    public override void OnEntryAnimationCompleted()
    {
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
    }
	// Update is called once per frame
	void Update () 
    {
        // Recomputed every frame from _PlayerBets, the list OnSelectedEvent deletes from, so
        // removing bets shrinks the page size without any explicit call.
        _BetCount = BetManager.instance._PlayerBets.Count;

        if (_BetCount <= 6)
        {
            _BetCount = 0;
        }
        else
        {
            _BetCount = _BetCount - 6;
        }
        // Same formula as Awake: 8 bets give 2 * 0.055 + 0.0001 = 0.1101.
        _Pages = ((_BetCount * _ChangeMul) + _MinSliderValue);
        SetPageSize(_Pages);
	}
    public void CreateBetDescription()
    {

    }
    /// <summary>
    /// Only forwards to UpdateText. Start and every delete branch call it to rebuild the rows.
    /// </summary>
    public void AssignText()
    {
        UpdateText();
        
    }

    /// <summary>
    /// Maps a row named "BetN" to index N-1 of BetManager.instance._PlayerBets. Names outside Bet1
    /// to Bet20 only play the click sound, because no branch matches them.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {
        // The click sound plays for every selected item, before the name is checked.
        SoundHandler.instance.ButtonClick();
        if(item.name == "Bet1")
        {
            // The refund is amount times box multiplier; for example, 5 with a box multiplier of 6
            // passes 30. It is read before DeleteBet because, after removal, index 0 holds the
            // next bet.
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[0]._BetAmount * BetManager.instance._PlayerBets[0]._BoxMultipler);
            // The same product is kept in a local so the spend update still has it after the bet
            // is gone.
            int amountDeduted = BetManager.instance._PlayerBets[0]._BetAmount * BetManager.instance._PlayerBets[0]._BoxMultipler;
            
            // Removal shifts later bets down one place, so the bet that sat at index 1 is now the
            // one Bet1 addresses.
            BetManager.instance.DeleteBet(0);
            // Looks up the object named "TrackData" on every delete, which requires that object to
            // exist with a TrackDataScreenManager on it.
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            AssignText();
            // Only this branch checks for an emptied list. It then loads "BetScreen" on the main
            // screen manager and "EmptyScreen" on the sub screen.
            if(BetManager.instance._PlayerBets.Count == 0)
            {
                GameHandler.instance._MainScreenManager.LoadScreen("BetScreen");
                GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            }
            // Here the spend update runs after AssignText and any screen switch, whereas the other
            // branches call it before AssignText.
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
        }
        else if (item.name == "Bet2")
        {
            // Bet2 to Bet20 repeat the Bet1 steps with index N-1 but skip the empty-list check, so
            // deleting the last remaining bet through one of these rows leaves the current screens
            // in place.
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[1]._BetAmount * BetManager.instance._PlayerBets[1]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[1]._BetAmount * BetManager.instance._PlayerBets[1]._BoxMultipler;
            // The index must still be in range when this runs; with only one bet left, a Bet2
            // press reaches index 1 of a one-element list.
            BetManager.instance.DeleteBet(1);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet3")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[2]._BetAmount * BetManager.instance._PlayerBets[2]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[2]._BetAmount * BetManager.instance._PlayerBets[2]._BoxMultipler;
            BetManager.instance.DeleteBet(2);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet4")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[3]._BetAmount * BetManager.instance._PlayerBets[3]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[3]._BetAmount * BetManager.instance._PlayerBets[3]._BoxMultipler;
            BetManager.instance.DeleteBet(3);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet5")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[4]._BetAmount * BetManager.instance._PlayerBets[4]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[4]._BetAmount * BetManager.instance._PlayerBets[4]._BoxMultipler;
            BetManager.instance.DeleteBet(4);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet6")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[5]._BetAmount * BetManager.instance._PlayerBets[5]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[5]._BetAmount * BetManager.instance._PlayerBets[5]._BoxMultipler;
            BetManager.instance.DeleteBet(5);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet7")
        {
            // When exactly seven bets exist this is the last of them; deleting it, or any other,
            // brings the count to six, and the next Update sets the page size back to 0.0001.
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[6]._BetAmount * BetManager.instance._PlayerBets[6]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[6]._BetAmount * BetManager.instance._PlayerBets[6]._BoxMultipler;
            BetManager.instance.DeleteBet(6);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet8")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[7]._BetAmount * BetManager.instance._PlayerBets[7]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[7]._BetAmount * BetManager.instance._PlayerBets[7]._BoxMultipler;
            BetManager.instance.DeleteBet(7);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet9")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[8]._BetAmount * BetManager.instance._PlayerBets[8]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[8]._BetAmount * BetManager.instance._PlayerBets[8]._BoxMultipler;
            BetManager.instance.DeleteBet(8);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet10")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[9]._BetAmount * BetManager.instance._PlayerBets[9]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[9]._BetAmount * BetManager.instance._PlayerBets[9]._BoxMultipler;
            BetManager.instance.DeleteBet(9);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet11")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[10]._BetAmount * BetManager.instance._PlayerBets[10]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[10]._BetAmount * BetManager.instance._PlayerBets[10]._BoxMultipler;
            BetManager.instance.DeleteBet(10);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet12")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[11]._BetAmount * BetManager.instance._PlayerBets[11]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[11]._BetAmount * BetManager.instance._PlayerBets[11]._BoxMultipler;
            BetManager.instance.DeleteBet(11);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet13")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[12]._BetAmount * BetManager.instance._PlayerBets[12]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[12]._BetAmount * BetManager.instance._PlayerBets[12]._BoxMultipler;
            BetManager.instance.DeleteBet(12);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet14")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[13]._BetAmount * BetManager.instance._PlayerBets[13]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[13]._BetAmount * BetManager.instance._PlayerBets[13]._BoxMultipler;
            BetManager.instance.DeleteBet(13);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet15")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[14]._BetAmount * BetManager.instance._PlayerBets[14]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[14]._BetAmount * BetManager.instance._PlayerBets[14]._BoxMultipler;
            BetManager.instance.DeleteBet(14);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet16")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[15]._BetAmount * BetManager.instance._PlayerBets[15]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[15]._BetAmount * BetManager.instance._PlayerBets[15]._BoxMultipler;
            BetManager.instance.DeleteBet(15);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
           
            AssignText();
        }
        else if (item.name == "Bet17")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[16]._BetAmount * BetManager.instance._PlayerBets[16]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[16]._BetAmount * BetManager.instance._PlayerBets[16]._BoxMultipler;
            BetManager.instance.DeleteBet(16);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet18")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[17]._BetAmount * BetManager.instance._PlayerBets[17]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[17]._BetAmount * BetManager.instance._PlayerBets[17]._BoxMultipler;
            BetManager.instance.DeleteBet(17);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet19")
        {
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[18]._BetAmount * BetManager.instance._PlayerBets[18]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[18]._BetAmount * BetManager.instance._PlayerBets[18]._BoxMultipler;
            BetManager.instance.DeleteBet(18);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
        else if (item.name == "Bet20")
        {
            // Index 19 is the highest handled, so a list longer than twenty has no row name here
            // for its later bets.
            DataHandler.instance.UpdateBankBalance(BetManager.instance._PlayerBets[19]._BetAmount * BetManager.instance._PlayerBets[19]._BoxMultipler);
            int amountDeduted = BetManager.instance._PlayerBets[19]._BetAmount * BetManager.instance._PlayerBets[19]._BoxMultipler;
            BetManager.instance.DeleteBet(19);
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
            DataHandler.instance.UpdateTotalSpendMoney(amountDeduted);
            AssignText();
        }
    }


    /// <summary>
    /// Rebuilds the row texts from the bet list picked by the game mode: 1 to 4 select _PlayerBets1
    /// to _PlayerBets4, and any other value changes nothing. Each mode has two paths. Above 20
    /// captured bets it sets multiplier and fills rows from an offset. Otherwise it fills up to
    /// twenty rows from the start, binds each delete button to the camera and hides the rest.
    /// </summary>
    void UpdateText()
    {
        // horseNo starts null and is reset for every row. In C#, concatenating a value onto a null
        // string yields just that value's text, so the first horse number needs no leading
        // separator. A bet with no horse numbers leaves horseNo null, and its row text ends in "
        // on ".
        string horseNo = null;
        if (OnlineGameHandler._GameLevelMode == 1)
        {
            // The paged path is chosen from the count captured in Start, not from the list's
            // current size.
            if (_ValueAccordingBetsCount > 20)
            {
                // Integer division: 27 gives multiplier 2, so 10 * multiplier is 20.
                multiplier = (_ValueAccordingBetsCount / 10);
                // The remainder is taken against the count rounded down to tens; with 27 bets in
                // both counts, 27 % 20 = 7.
                int _firstsub = BetManager.instance._PlayerBets1.Count % (10*multiplier);
                // A zero remainder fills every row, while a non-zero remainder fills _firstsub
                // rows and hides the others.
                if (_firstsub == 0)
                {
                    // Runs over every entry of _BetsDetails, reading bets at i + 10 * multiplier
                    // and joining horse numbers with " and ". This loop neither hides rows nor
                    // sets the button camera.
                    for (int i = 0; i < _BetsDetails.Length; i++)
                    {
                        horseNo = null;
                        _BetsDetails[i].gameObject.SetActive(true);
                        _DeleteBetBtn[i].gameObject.SetActive(true);
                        for (int j = 0; j < BetManager.instance._PlayerBets1[i + (10 * multiplier)]._HorseNo.Count; j++)
                        {

                            // Only the first number is appended without a separator; later ones
                            // get " and " in front.
                            if (j == 0)
                            {
                                horseNo = horseNo + BetManager.instance._PlayerBets1[i + (10 * multiplier)]._HorseNo[j];
                            }
                            else
                            {
                                horseNo = horseNo + " and " + BetManager.instance._PlayerBets1[i + (10 * multiplier)]._HorseNo[j];
                            }
                        }
                        // Row text is the coin text, the amount, " to ", the bet type, " on " and
                        // the horse list. For example, amount 5 with numbers 3 and 7 ends in "5 to
                        // ", the type, then " on 3 and 7".
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets1[i + (10*multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets1[i + (10 * multiplier)]._BetType + " on " + horseNo;
                    }
                }
                else
                {
                    // Fills _firstsub rows (7 in the 27-bet example), reading from i + 20 *
                    // multiplier and joining horse numbers with " , ".
                    for (int i = 0; i < _firstsub; i++)
                    {
                        horseNo = null;
                        _BetsDetails[i].gameObject.SetActive(true);
                        _DeleteBetBtn[i].gameObject.SetActive(true);
                        for (int j = 0; j < BetManager.instance._PlayerBets1[i + (20 * multiplier)]._HorseNo.Count; j++)
                        {

                            if (j == 0)
                            {
                                horseNo = horseNo + BetManager.instance._PlayerBets1[i + (20 * multiplier)]._HorseNo[j];
                            }
                            else
                            {
                                horseNo = horseNo + " , " + BetManager.instance._PlayerBets1[i + (20 * multiplier)]._HorseNo[j];
                            }
                        }
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets1[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets1[i + (20 * multiplier)]._BetType + " on " + horseNo;
                    }
                    // Rows from _firstsub up to 19 are hidden together with their delete buttons,
                    // so a remainder of 7 hides rows 7 to 19.
                    for (int i = _firstsub; i < 20; i++)
                    {
                        _BetsDetails[i].gameObject.SetActive(false);
                        _DeleteBetBtn[i].gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // Takes the Camera from the inherited cameraObject and hands it to each shown
                // delete button below; only the plain path does this.
                Camera _CamObj = cameraObject.GetComponent<Camera>();
                int _BetCount = 0;
                // Caps the filled rows at twenty, so 25 bets fill 20 rows and 4 bets fill 4.
                if (BetManager.instance._PlayerBets1.Count > 20)
                {
                    _BetCount = 20;
                }
                else
                {
                    _BetCount = BetManager.instance._PlayerBets1.Count;
                }

                for (int i = 0; i < _BetCount; i++)
                {
                    horseNo = null;
                    _BetsDetails[i].gameObject.SetActive(true);
                    _DeleteBetBtn[i].gameObject.SetActive(true);
                    _DeleteBetBtn[i].GetComponent<GUIItemButton>().setCamera(_CamObj);
                    // Bets are read at i + 20 * multiplier. With multiplier still zero that is
                    // simply bet i, so row i shows list entry i.
                    for (int j = 0; j < BetManager.instance._PlayerBets1[i + (20 * multiplier)]._HorseNo.Count; j++)
                    {

                        if (j == 0)
                        {
                            horseNo = horseNo + BetManager.instance._PlayerBets1[i + (20 * multiplier)]._HorseNo[j];
                        }
                        else
                        {
                            horseNo = horseNo + " , " + BetManager.instance._PlayerBets1[i + (20 * multiplier)]._HorseNo[j];
                        }
                    }
                   // Bets whose type name equals entry 4, 5 or 6 of _TotalBetsType can carry a box
                   // flag, which requires BetManager to hold at least seven bet types.
                   if (BetManager.instance._PlayerBets1[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[4]._BetName ||
                        BetManager.instance._PlayerBets1[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[5]._BetName || 
                        BetManager.instance._PlayerBets1[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[6]._BetName)  
                     {
                        // A true _BoxEnable inserts " Box " after " to ", producing two spaces
                        // before "Box"; a false one gives the same wording as the non-box branch.
                        bool _box = BetManager.instance._PlayerBets1[i + (20 * multiplier)]._BoxEnable;
                        if(_box==false)
                        {
                            _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets1[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets1[i + (10 * multiplier)]._BetType + " on " + horseNo;
                        }
                        else if(_box)
                        {
                             _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets1[i + (20 * multiplier)]._BetAmount + " to "+" Box "+ BetManager.instance._PlayerBets1[i + (10 * multiplier)]._BetType + " on " + horseNo;
                        }
                     }
                   else
                   {
                        // Every other bet type is shown without the box word, even if its box flag
                        // is set.
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets1[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets1[i + (10 * multiplier)]._BetType + " on " + horseNo;
                   }
                }
                // Hides rows from the list's current size up to 19. When the list holds twenty or
                // more bets this loop does not run.
                for (int i = BetManager.instance._PlayerBets1.Count; i < 20; i++)
                {
                    _BetsDetails[i].gameObject.SetActive(false);
                    _DeleteBetBtn[i].gameObject.SetActive(false);
                }
            }
        }
        else if (OnlineGameHandler._GameLevelMode == 2)
        {
           
            // Mode 2 repeats mode 1's paths over _PlayerBets2. The paged test still uses the
            // _PlayerBets1 count from Start, while the remainder below uses _PlayerBets2's own
            // count.
            if (_ValueAccordingBetsCount > 20)
            {
                multiplier = (_ValueAccordingBetsCount / 10);
                // For example, if _PlayerBets2 holds 23 bets and the captured count is 27,
                // multiplier is 2 and _firstsub is 23 % 20 = 3.
                int _firstsub = BetManager.instance._PlayerBets2.Count % (10 * multiplier);
                if (_firstsub == 0)
                {
                    // As in mode 1, the full-page loop covers every label and joins horse numbers
                    // with " and ".
                    for (int i = 0; i < _BetsDetails.Length; i++)
                    {
                        horseNo = null;
                        _BetsDetails[i].gameObject.SetActive(true);
                        _DeleteBetBtn[i].gameObject.SetActive(true);
                        for (int j = 0; j < BetManager.instance._PlayerBets2[i + (10 * multiplier)]._HorseNo.Count; j++)
                        {

                            if (j == 0)
                            {
                                horseNo = horseNo + BetManager.instance._PlayerBets2[i + (10 * multiplier)]._HorseNo[j];
                            }
                            else
                            {
                                horseNo = horseNo + " and " + BetManager.instance._PlayerBets2[i + (10 * multiplier)]._HorseNo[j];
                            }
                        }
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets2[i + (10 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets2[i + (10 * multiplier)]._BetType + " on " + horseNo;
                    }
                }
                else
                {
                    // In the 23-bet example this fills three rows, and the loop after it hides
                    // rows 3 to 19.
                    for (int i = 0; i < _firstsub; i++)
                    {
                        horseNo = null;
                        _BetsDetails[i].gameObject.SetActive(true);
                        _DeleteBetBtn[i].gameObject.SetActive(true);
                        for (int j = 0; j < BetManager.instance._PlayerBets2[i + (20 * multiplier)]._HorseNo.Count; j++)
                        {

                            if (j == 0)
                            {
                                horseNo = horseNo + BetManager.instance._PlayerBets2[i + (20 * multiplier)]._HorseNo[j];
                            }
                            else
                            {
                                horseNo = horseNo + " , " + BetManager.instance._PlayerBets2[i + (20 * multiplier)]._HorseNo[j];
                            }
                        }
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets2[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets2[i + (20 * multiplier)]._BetType + " on " + horseNo;
                    }
                    for (int i = _firstsub; i < 20; i++)
                    {
                        _BetsDetails[i].gameObject.SetActive(false);
                        _DeleteBetBtn[i].gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // The camera is bound again on every rebuild, so rows shown again after a delete
                // still get it.
                Camera _CamObj = cameraObject.GetComponent<Camera>();
                int _BetCount = 0;
                // Caps this mode's filled rows at twenty, counted from _PlayerBets2.
                if (BetManager.instance._PlayerBets2.Count > 20)
                {
                    _BetCount = 20;
                }
                else
                {
                    _BetCount = BetManager.instance._PlayerBets2.Count;
                }

                for (int i = 0; i < _BetCount; i++)
                {
                    horseNo = null;
                    
                    _BetsDetails[i].gameObject.SetActive(true);
                    _DeleteBetBtn[i].gameObject.SetActive(true);
                    _DeleteBetBtn[i].GetComponent<GUIItemButton>().setCamera(_CamObj);
                    for (int j = 0; j < BetManager.instance._PlayerBets2[i + (20 * multiplier)]._HorseNo.Count; j++)
                    {

                        if (j == 0)
                        {
                            horseNo = horseNo + BetManager.instance._PlayerBets2[i + (20 * multiplier)]._HorseNo[j];
                        }
                        else
                        {
                            horseNo = horseNo + " , " + BetManager.instance._PlayerBets2[i + (20 * multiplier)]._HorseNo[j];
                        }
                    }
                    // The same box check against _TotalBetsType entries 4 to 6, applied to
                    // _PlayerBets2.
                    if (BetManager.instance._PlayerBets2[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[4]._BetName ||
                        BetManager.instance._PlayerBets2[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[5]._BetName ||
                        BetManager.instance._PlayerBets2[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[6]._BetName)
                    {
                        bool _box = BetManager.instance._PlayerBets2[i + (20 * multiplier)]._BoxEnable;
                        if (_box == false)
                        {
                            _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets2[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets2[i + (10 * multiplier)]._BetType + " on " + horseNo;
                        }
                        else if (_box)
                        {
                            _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets2[i + (20 * multiplier)]._BetAmount + " to " + " Box " + BetManager.instance._PlayerBets2[i + (10 * multiplier)]._BetType + " on " + horseNo;
                        }
                    }
                    else
                    {
                        
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets2[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets2[i + (10 * multiplier)]._BetType + " on " + horseNo;
                    }
                }
                // Hiding starts at _PlayerBets2's current size, so after a delete the row that
                // emptied out is switched off.
                for (int i = BetManager.instance._PlayerBets2.Count; i < 20; i++)
                {
                    _BetsDetails[i].gameObject.SetActive(false);
                    _DeleteBetBtn[i].gameObject.SetActive(false);
                }
            }
        }
        else if (OnlineGameHandler._GameLevelMode == 3)
        {
            // Mode 3 has the same layout over _PlayerBets3.
            if (_ValueAccordingBetsCount > 20)
            {
               
                multiplier = (_ValueAccordingBetsCount / 10);
                // With 21 in both counts, multiplier is 2 and 21 % 20 = 1, so one row is filled.
                int _firstsub = BetManager.instance._PlayerBets3.Count % (10 * multiplier);
                if (_firstsub == 0)
                {
                    for (int i = 0; i < _BetsDetails.Length; i++)
                    {
                        horseNo = null;
                        _BetsDetails[i].gameObject.SetActive(true);
                        _DeleteBetBtn[i].gameObject.SetActive(true);
                        for (int j = 0; j < BetManager.instance._PlayerBets3[i + (10 * multiplier)]._HorseNo.Count; j++)
                        {

                            if (j == 0)
                            {
                                horseNo = horseNo + BetManager.instance._PlayerBets3[i + (10 * multiplier)]._HorseNo[j];
                            }
                            else
                            {
                                horseNo = horseNo + " and " + BetManager.instance._PlayerBets3[i + (10 * multiplier)]._HorseNo[j];
                            }
                        }
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets3[i + (10 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets3[i + (10 * multiplier)]._BetType + " on " + horseNo;
                    }
                }
                else
                {
                    for (int i = 0; i < _firstsub; i++)
                    {
                        horseNo = null;
                        _BetsDetails[i].gameObject.SetActive(true);
                        _DeleteBetBtn[i].gameObject.SetActive(true);
                        for (int j = 0; j < BetManager.instance._PlayerBets3[i + (20 * multiplier)]._HorseNo.Count; j++)
                        {

                            if (j == 0)
                            {
                                horseNo = horseNo + BetManager.instance._PlayerBets3[i + (20 * multiplier)]._HorseNo[j];
                            }
                            else
                            {
                                horseNo = horseNo + " , " + BetManager.instance._PlayerBets3[i + (20 * multiplier)]._HorseNo[j];
                            }
                        }
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets3[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets3[i + (20 * multiplier)]._BetType + " on " + horseNo;
                    }
                    // In that 21-bet case, rows 1 to 19 and their delete buttons are hidden.
                    for (int i = _firstsub; i < 20; i++)
                    {
                        _BetsDetails[i].gameObject.SetActive(false);
                        _DeleteBetBtn[i].gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // Plain path for _PlayerBets3: camera binding, a twenty-row cap and box labelling
                // as in the other modes.
                Camera _CamObj = cameraObject.GetComponent<Camera>();
                int _BetCount = 0;
                if (BetManager.instance._PlayerBets3.Count > 20)
                {
                    _BetCount = 20;
                }
                else
                {
                    _BetCount = BetManager.instance._PlayerBets3.Count;
                }

                for (int i = 0; i < _BetCount; i++)
                {
                    horseNo = null;

                    _BetsDetails[i].gameObject.SetActive(true);
                    _DeleteBetBtn[i].gameObject.SetActive(true);
                    _DeleteBetBtn[i].GetComponent<GUIItemButton>().setCamera(_CamObj);
                    for (int j = 0; j < BetManager.instance._PlayerBets3[i + (20 * multiplier)]._HorseNo.Count; j++)
                    {

                        if (j == 0)
                        {
                            horseNo = horseNo + BetManager.instance._PlayerBets3[i + (20 * multiplier)]._HorseNo[j];
                        }
                        else
                        {
                            horseNo = horseNo + " , " + BetManager.instance._PlayerBets3[i + (20 * multiplier)]._HorseNo[j];
                        }
                    }
                    // Box labelling for mode 3 uses the same three type names from _TotalBetsType.
                    if (BetManager.instance._PlayerBets3[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[4]._BetName ||
                        BetManager.instance._PlayerBets3[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[5]._BetName ||
                        BetManager.instance._PlayerBets3[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[6]._BetName)
                    {
                        bool _box = BetManager.instance._PlayerBets3[i + (20 * multiplier)]._BoxEnable;
                        if (_box == false)
                        {
                            _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets3[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets3[i + (10 * multiplier)]._BetType + " on " + horseNo;
                        }
                        else if (_box)
                        {
                            _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets3[i + (20 * multiplier)]._BetAmount + " to " + " Box " + BetManager.instance._PlayerBets3[i + (10 * multiplier)]._BetType + " on " + horseNo;
                        }
                    }
                    else
                    {
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets3[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets3[i + (10 * multiplier)]._BetType + " on " + horseNo;
                    }
                }
                // Hides rows from _PlayerBets3's size up to 19.
                for (int i = BetManager.instance._PlayerBets3.Count; i < 20; i++)
                {
                    _BetsDetails[i].gameObject.SetActive(false);
                    _DeleteBetBtn[i].gameObject.SetActive(false);
                }
            }
        }
        else if (OnlineGameHandler._GameLevelMode == 4)
        {
            // Mode 4 is the last handled value; any other mode skips every branch, and the rows
            // keep their previous text and visibility.
            if (_ValueAccordingBetsCount > 20)
            {
                multiplier = (_ValueAccordingBetsCount / 10);
                // With 30 in both counts, multiplier is 3 and 30 % 30 = 0, which selects the
                // all-rows branch.
                int _firstsub = BetManager.instance._PlayerBets4.Count % (10 * multiplier);
                if (_firstsub == 0)
                {
                    for (int i = 0; i < _BetsDetails.Length; i++)
                    {
                        horseNo = null;
                        _BetsDetails[i].gameObject.SetActive(true);
                        _DeleteBetBtn[i].gameObject.SetActive(true);
                        for (int j = 0; j < BetManager.instance._PlayerBets4[i + (10 * multiplier)]._HorseNo.Count; j++)
                        {

                            if (j == 0)
                            {
                                horseNo = horseNo + BetManager.instance._PlayerBets4[i + (10 * multiplier)]._HorseNo[j];
                            }
                            else
                            {
                                horseNo = horseNo + " and " + BetManager.instance._PlayerBets4[i + (10 * multiplier)]._HorseNo[j];
                            }
                        }
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets4[i + (10 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets4[i + (10 * multiplier)]._BetType + " on " + horseNo;
                    }
                }
                else
                {
                    for (int i = 0; i < _firstsub; i++)
                    {
                        horseNo = null;
                        _BetsDetails[i].gameObject.SetActive(true);
                        _DeleteBetBtn[i].gameObject.SetActive(true);
                        for (int j = 0; j < BetManager.instance._PlayerBets4[i + (20 * multiplier)]._HorseNo.Count; j++)
                        {

                            if (j == 0)
                            {
                                horseNo = horseNo + BetManager.instance._PlayerBets4[i + (20 * multiplier)]._HorseNo[j];
                            }
                            else
                            {
                                horseNo = horseNo + " , " + BetManager.instance._PlayerBets4[i + (20 * multiplier)]._HorseNo[j];
                            }
                        }
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets4[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets4[i + (20 * multiplier)]._BetType + " on " + horseNo;
                    }
                    // Rows from the remainder up to 19 are hidden for _PlayerBets4.
                    for (int i = _firstsub; i < 20; i++)
                    {
                        _BetsDetails[i].gameObject.SetActive(false);
                        _DeleteBetBtn[i].gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // Plain path for _PlayerBets4, taken when the captured count is 20 or less.
                Camera _CamObj = cameraObject.GetComponent<Camera>();
                int _BetCount = 0;
                if (BetManager.instance._PlayerBets4.Count > 20)
                {
                    _BetCount = 20;
                }
                else
                {
                    _BetCount = BetManager.instance._PlayerBets4.Count;
                }

                for (int i = 0; i < _BetCount; i++)
                {
                    horseNo = null;

                    _BetsDetails[i].gameObject.SetActive(true);
                    _DeleteBetBtn[i].gameObject.SetActive(true);
                    _DeleteBetBtn[i].GetComponent<GUIItemButton>().setCamera(_CamObj);
                    for (int j = 0; j < BetManager.instance._PlayerBets4[i + (20 * multiplier)]._HorseNo.Count; j++)
                    {

                        if (j == 0)
                        {
                            horseNo = horseNo + BetManager.instance._PlayerBets4[i + (20 * multiplier)]._HorseNo[j];
                        }
                        else
                        {
                            horseNo = horseNo + " , " + BetManager.instance._PlayerBets4[i + (20 * multiplier)]._HorseNo[j];
                        }
                    }
                    // Box labelling for mode 4 uses the same three type names.
                    if (BetManager.instance._PlayerBets4[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[4]._BetName ||
                        BetManager.instance._PlayerBets4[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[5]._BetName ||
                        BetManager.instance._PlayerBets4[i + (20 * multiplier)]._BetType == BetManager.instance._TotalBetsType[6]._BetName)
                    {
                        bool _box = BetManager.instance._PlayerBets4[i + (20 * multiplier)]._BoxEnable;
                        if (_box == false)
                        {
                            _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets4[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets4[i + (10 * multiplier)]._BetType + " on " + horseNo;
                        }
                        else if (_box)
                        {
                            _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets4[i + (20 * multiplier)]._BetAmount + " to " + " Box " + BetManager.instance._PlayerBets4[i + (10 * multiplier)]._BetType + " on " + horseNo;
                        }
                    }
                    else
                    {
                        _BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets4[i + (20 * multiplier)]._BetAmount + " to " + BetManager.instance._PlayerBets4[i + (10 * multiplier)]._BetType + " on " + horseNo;
                    }
                }
                // Hides rows from _PlayerBets4's size up to 19, which finishes the rebuild for
                // this mode.
                for (int i = BetManager.instance._PlayerBets4.Count; i < 20; i++)
                {
                    _BetsDetails[i].gameObject.SetActive(false);
                    _DeleteBetBtn[i].gameObject.SetActive(false);
                }
            }
        }
    }
}
