/*
 * Lists the player's bets in a fixed set of text rows, each with a delete button, and sizes the
 * scroll area from the bet count. Awake and each Update recompute the page size, and Start builds
 * the rows and publishes the static instance. AssignText rebuilds every row from BetManager's
 * _PlayerBets. A delete button removes the bet at its row index from BetManager; DeleteBet then
 * refreshes the TrackData panel's totals and redraws the rows. Each row joins DataHandler's
 * _CointText, the bet amount, the bet type and the horse numbers.
 */
using UnityEngine;

public class TotalBetScreenManagerOnline : ScrollAndPaging
{

    public int multiplier;

    public float _ChangeMul = 0.055f;
    public float _MinSliderValue = 0.0001f;

    public GUIText[] _BetsDetails;
    public GUITexture[] _DeleteBetBtn;

    public static TotalBetScreenManagerOnline instance;

    public int _ValueAccordingBetsCount = 0;

  

    public int _BetCount;

    string mBetId;

    /// <summary>
    /// Only bets beyond the first six add scroll length; six or fewer give the minimum page size.
    /// </summary>
    void Awake()
    {
        _BetCount = BetManager.instance._PlayerBets.Count;

        if (_BetCount <= 6)
        {
            _BetCount = 0;
        }
        else
        {
            _BetCount -= 6;
        }

        // With 10 bets the excess is 4, so the page size is 4 * 0.055 + 0.0001 = 0.2201; with 3
        // bets it is 0.0001.
        _Pages = _BetCount * _ChangeMul + _MinSliderValue;
        SetPageSize(_Pages);
    }

    void Start()
    {

        InitScroll();

        _ValueAccordingBetsCount = BetManager.instance._PlayerBets.Count;

        AssignText();

        // The instance is assigned only after the first AssignText, so code using instance before
        // this Start runs sees no object from this screen.
        instance = this;
    }

    /// <summary>
    /// Repeats Awake's sizing every frame, so adding or deleting bets resizes the scroll area
    /// without a separate call.
    /// </summary>
    void Update()
    {
        _BetCount = BetManager.instance._PlayerBets.Count;

        if (_BetCount <= 6)
        {
            _BetCount = 0;
        }
        else
        {
            _BetCount -= 6;
        }

        _Pages = _BetCount * _ChangeMul + _MinSliderValue;
        SetPageSize(_Pages);



    }


    public void CreateBetDescription()
    {
    }


    /// <summary>
    /// Rebuilds the row texts. Above 20 bets it uses multiplier and a remainder to choose a block
    /// of bets; otherwise it shows the bets directly, up to 20. In both cases the rows left unused
    /// are deactivated. BetHorse is reset per row, so the horse numbers never carry over between
    /// rows.
    /// </summary>
    public void AssignText()
    {
        string BetHorse = null;
        _ValueAccordingBetsCount = BetManager.instance._PlayerBets.Count;


        if (_ValueAccordingBetsCount > 20)
        {
            // Integer division sets the block: 25 bets give multiplier 2 and remainder 25 % 20 =
            // 5; 40 bets give multiplier 4 and remainder 0.
            multiplier = _ValueAccordingBetsCount / 10;

            int remainder = BetManager.instance._PlayerBets.Count % (10 * multiplier);



            // A zero remainder fills every row from offset 10 * multiplier, joining the horses
            // with " and ". Otherwise only the first remainder rows are filled, from offset 20 *
            // multiplier, with " , " between horses.
            if (remainder == 0)
            {
                for (int i = 0; i < _BetsDetails.Length; i++)
                {
                    BetHorse = null;

                    _BetsDetails[i].gameObject.SetActive(true);
                    _DeleteBetBtn[i].gameObject.SetActive(true);

                    for (int j = 0; j < BetManager.instance._PlayerBets[i + 10 * multiplier]._HorseNo.Count; j++)
                    {
                        if (j == 0)
                        {
                            BetHorse += BetManager.instance._PlayerBets[i + 10 * multiplier]._HorseNo[j];
                        }
                        else
                        {
                            BetHorse += " and " + BetManager.instance._PlayerBets[i + 10 * multiplier]._HorseNo[j];
                        }
                    }


                   _BetsDetails[i].text = DataHandler.instance._CointText +
                       BetManager.instance._PlayerBets[i + 10 * multiplier]._BetAmount
                       + " to " + BetManager.instance._PlayerBets[i + 10 * multiplier]._BetType +
                       " on " + BetHorse;

                }
            }
            else
            {

                for (int i = 0; i < remainder; i++)
                {
                    BetHorse = null;

                    _BetsDetails[i].gameObject.SetActive(true);
                    _DeleteBetBtn[i].gameObject.SetActive(true);

                    for (int j = 0; j < BetManager.instance._PlayerBets[i + 20 * multiplier]._HorseNo.Count; j++)
                    {
                        if (j == 0)
                        {
                            BetHorse += BetManager.instance._PlayerBets[i + 20 * multiplier]._HorseNo[j];
                        }
                        else
                        {
                            BetHorse += " , " + BetManager.instance._PlayerBets[i + 20 * multiplier]._HorseNo[j];
                        }
                    }


                    _BetsDetails[i].text = DataHandler.instance._CointText +
                        BetManager.instance._PlayerBets[i + 20 * multiplier]._BetAmount
                        + " to " + BetManager.instance._PlayerBets[i + 20 * multiplier]._BetType +
                        " on " + BetHorse;
                }

                // The rows after the partial block are hidden up to the twentieth.
                for (int i = remainder; i < 20; i++)
                {
                    _BetsDetails[i].gameObject.SetActive(false);
                    _DeleteBetBtn[i].gameObject.SetActive(false);

                }


            }
        }
        else
        {
            // Only this branch hands the delete buttons the scroll camera, through setCamera.
            Camera _cameraObject = cameraObject.GetComponent<Camera>();


            int shownBets = 0;
            // Caps the visible rows at 20, the number of row slots this branch indexes.
            if (BetManager.instance._PlayerBets.Count > 20)
            {
                shownBets = 20;
            }
            else
            {
                shownBets = BetManager.instance._PlayerBets.Count;
            }

            for (int i = 0; i < shownBets; i++)
            {
                BetHorse = null;

                _BetsDetails[i].gameObject.SetActive(true);
                _DeleteBetBtn[i].gameObject.SetActive(true);
                _DeleteBetBtn[i].GetComponent<GUIItemButton>().setCamera(_cameraObject);



                for (int j = 0; j < BetManager.instance._PlayerBets[i + 20 * multiplier]._HorseNo.Count; j++)
                {
                    if (j == 0)
                    {
                        BetHorse += BetManager.instance._PlayerBets[i + 20 * multiplier]._HorseNo[j];
                    }
                    else
                    {
                        BetHorse += " , " + BetManager.instance._PlayerBets[i + 20 * multiplier]._HorseNo[j];
                    }

                }


                // Bets whose type matches entries 4, 5 or 6 of _TotalBetsType read "Box" before
                // the type when _BoxEnable is set. Every other type uses the plain format.
                if (BetManager.instance._PlayerBets[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[4]._BetName
                      || BetManager.instance._PlayerBets[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[5]._BetName
                             || BetManager.instance._PlayerBets[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[6]._BetName)
                {
                    bool _BoxEnable = BetManager.instance._PlayerBets[i + 20 * multiplier]._BoxEnable;
                    if (!_BoxEnable)
                    {
                        _BetsDetails[i].text = DataHandler.instance._CointText +
                 BetManager.instance._PlayerBets[i + 20 * multiplier]._BetAmount
                 + " to " + BetManager.instance._PlayerBets[i + 10 * multiplier]._BetType +
                 " on " + BetHorse;
                    }
                    else if (_BoxEnable)
                    {
                        _BetsDetails[i].text = DataHandler.instance._CointText +
               BetManager.instance._PlayerBets[i + 20 * multiplier]._BetAmount
               + " to      Box " + BetManager.instance._PlayerBets[i + 10 * multiplier]._BetType +
               " on " + BetHorse;
                    }

                }

                else
                {

                    _BetsDetails[i].text = DataHandler.instance._CointText +
                BetManager.instance._PlayerBets[i + 20 * multiplier]._BetAmount
                + " to " + BetManager.instance._PlayerBets[i + 10 * multiplier]._BetType +
                " on " + BetHorse;
                }





            }


            // Hides the rows after the last bet; with exactly 20 bets the loop does not run.
            for (int i = BetManager.instance._PlayerBets.Count; i < 20; i++)
            {
                _BetsDetails[i].gameObject.SetActive(false);
                _DeleteBetBtn[i].gameObject.SetActive(false);
            }


        }


    }


    /// <summary>
    /// Button "BetN" deletes the bet at index N-1, then DeleteBet updates the TrackData totals and
    /// redraws the list. Bet1 and Bet2 also update the online TrackData panel and redraw a second
    /// time.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {
        SoundHandler.instance.ButtonClick();

        if (item.name == "Bet1")
        {
            BetManager.instance.DeleteBet(0);
            DeleteBet();

            GameObject.Find("TrackData").GetComponent<TrackDataScreenManagerOnline>().UpdateText();

            AssignText();
            // If deleting from the first row empties the list, the main screen returns to
            // BetScreen and the sub-screen is cleared.
            if (BetManager.instance._PlayerBets.Count == 0)
            {
                GameHandler.instance._MainScreenManager.LoadScreen("BetScreen");
                GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            }

        }
        if (item.name == "Bet2")
        {
            BetManager.instance.DeleteBet(1);

            DeleteBet();
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManagerOnline>().UpdateText();

			AssignText();
        }
        if (item.name == "Bet3")
        {
            BetManager.instance.DeleteBet(2);
            DeleteBet();
        }
        if (item.name == "Bet4")
        {
            BetManager.instance.DeleteBet(3);
            DeleteBet();
        }
        if (item.name == "Bet5")
        {
            BetManager.instance.DeleteBet(4);
            DeleteBet();
        }
        if (item.name == "Bet6")
        {
            BetManager.instance.DeleteBet(5);
            DeleteBet();
        }
        if (item.name == "Bet7")
        {
            BetManager.instance.DeleteBet(6);
            DeleteBet();
        }
        if (item.name == "Bet8")
        {
            BetManager.instance.DeleteBet(7);
            DeleteBet();
        }
        if (item.name == "Bet9")
        {
            BetManager.instance.DeleteBet(8);
            DeleteBet();
        }
        if (item.name == "Bet10")
        {
            BetManager.instance.DeleteBet(9);
            DeleteBet();
        }
        if (item.name == "Bet11")
        {
            BetManager.instance.DeleteBet(10);
            DeleteBet();
        }
        if (item.name == "Bet12")
        {
            BetManager.instance.DeleteBet(11);
            DeleteBet();
        }
        if (item.name == "Bet13")
        {
            BetManager.instance.DeleteBet(12);
            DeleteBet();
        }
        if (item.name == "Bet14")
        {
            BetManager.instance.DeleteBet(13);
            DeleteBet();
        }
        if (item.name == "Bet15")
        {
            BetManager.instance.DeleteBet(14);
            DeleteBet();
        }
        if (item.name == "Bet16")
        {
            BetManager.instance.DeleteBet(15);
            DeleteBet();
        }
        if (item.name == "Bet17")
        {
            BetManager.instance.DeleteBet(16);
            DeleteBet();
        }
        if (item.name == "Bet18")
        {
            BetManager.instance.DeleteBet(17);
            DeleteBet();
        }
        if (item.name == "Bet19")
        {
            BetManager.instance.DeleteBet(18);
            DeleteBet();
        }
        if (item.name == "Bet20")
        {
            BetManager.instance.DeleteBet(19);
            DeleteBet();
        }

    }


    /// <summary>
    /// A GameObject named TrackData must exist. Its online or offline screen manager is chosen by
    /// OnlineGameHandler's mode, so the bank and total texts match the new bet list before
    /// AssignText redraws the rows.
    /// </summary>
    void DeleteBet()
    {


        if (OnlineGameHandler._eGameStateMode == OnlineGameHandler.GameStateMode.Online)
        {
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManagerOnline>().UpdateText();
        }
        else if (OnlineGameHandler._eGameStateMode == OnlineGameHandler.GameStateMode.Offline)
        {
            GameObject.Find("TrackData").GetComponent<TrackDataScreenManager>().UpdateText();
        }



        AssignText();
    }

}
