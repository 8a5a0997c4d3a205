/*
 * Fills and runs the post-race screen. It shows the finishing order, odds, bank and bet totals,
 * records the outcome into player stats, achievements and two ten-slot histories, and switches
 * between three tabbed panels. Start refreshes texts and history through UpdateText; the
 * OnEntryAnimationCompleted override then refills the same texts, selects the Stats tab and shifts
 * the PlayerPrefs history. Tab buttons go through OnSelectedEvent, which highlights a tab with
 * PressUnPressImageChange, stores it in _GameOverScreen and lets GUIEnable show the matching
 * panel. HorsePositionManager._AiPosition holds 1-based horse numbers in finishing order, and each
 * one minus one indexes HorseManager._SelectedHorse.
 */
using TorlaDex.Extension;
using UnityEngine;

public class GameOverScreenManager : GUIItemsManager
{
    //Properties on screen script
    public GUIText _Banktext;
    /// <summary>
    /// Shows DataHandler._WinValue, and is written only in UpdateText.
    /// </summary>
    public GUIText _WinText;
    public GUIText _BetText;
    //Horse stats text
    public GUIText _TotalBetsInvest;
    /// <summary>
    /// These four arrays are indexed by finishing place (0 = first). _HorseName, _HorsePosition and
    /// _Odds need eight entries. _WinResult needs seven, since the switch fills only places 0 to 6.
    /// </summary>
    public GUIText[] _HorseName;
    public GUIText[] _HorsePosition;
    public GUIText[] _Odds;
    public GUIText[] _WinResult;
    //Game Oder Screen
    public GameOverScreen _GameOverScreen;

    //Screen object in the game
    [SerializeField]
    private GameObject _StatsData;
    /// <summary>
    /// One of these three panels is made visible at a time by GUIEnable, according to
    /// _GameOverScreen.
    /// </summary>
    [SerializeField]
    private GameObject _RaceResultData;
    [SerializeField]
    private GameObject _TotalBetsData;

    /// <summary>
    /// _WonImage and _LossImage start active, and the result check deactivates the one that does
    /// not apply.
    /// </summary>
    public GUIText _WonText;
    public GUITexture _WonImage;
    public GUITexture _LossImage;

    //Push and unpush image
    public GUITexture[] _UnPressImage;
    public GUITexture[] _PressImage;

    public GameObject _EveryPlayButton;

    //Check If animation is complete
    bool mb_AnimationCompleted = false;

    //MenuType enum variable
    public enum GameOverScreen
    {
        /// <summary>
        /// The integer values 0, 1 and 2 are cast to index the tab image arrays. None has no panel,
        /// so GUIEnable leaves the panels unchanged for it.
        /// </summary>
        Stats,
        Result,
        TotalBets,
        None
    }

    private void Awake()
    {
        // The button is enabled here so that Start can hide it after checking whether recording is
        // supported.
        _EveryPlayButton.SetActive(true);
    }

    void Start()
    {
        Init();
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "3");

        // Only the Stats pressed image stays visible, so Stats appears selected before the entry
        // animation finishes.
        _PressImage[(int)GameOverScreen.Result].gameObject.SetActive(false);
        _PressImage[(int)GameOverScreen.TotalBets].gameObject.SetActive(false);
        
        GameHandler.instance.ExtraCameraEnableDisable(false);
        GameHandler.instance.ExtraCameraForTextEnableDisable(false);

        // UpdateText shifts the PlayerHistoryManager history and updates stats and achievements.
        // Start runs once per scene load, so this happens once per finished race.
        UpdateText();

        PlayerPrefs.SetInt("RaceComplitedPopUP", 0);
        // Recording stops here, before the support check below decides whether the replay button
        // stays visible.
        EveryPlayHandler.Instance.StopRecording(false);
        if(Everyplay.IsRecordingSupported() == false)
        {
            _EveryPlayButton.SetActive(false);
        }
    }

    public override void OnEntryAnimationCompleted()
    {
        //Set text according to latest value
        for (int i = 0; i < _UnPressImage.Length; i++)
        {
            _UnPressImage[i].gameObject.SetActive(true);
        }
        // PressUnPressImageChange highlights the Stats tab, but GUIEnable shows whichever panel
        // _GameOverScreen currently holds.
        PressUnPressImageChange((int)GameOverScreen.Stats);
        GUIEnable();
        _WonText.text = DataHandler.instance._CointText + BetManager.instance._TotalWon.ToString();
        _TotalBetsInvest.text = DataHandler.instance._CointText + DataHandler.instance.miTotalSpentValue.ToString();
        _Banktext.text = DataHandler.instance._CointText + DataHandler.instance._BankBalance + "";
        _BetText.text = DataHandler.instance._CointText + BetManager.instance._PlayerBets.Count + "";

        // A player wins only if the total won is strictly greater than the amount spent. An exact
        // break-even counts as a loss.
        if (BetManager.instance._TotalWon > DataHandler.instance.miTotalSpentValue)
        {
            _LossImage.gameObject.SetActive(false);
        }
        else
        {
            _WonImage.gameObject.SetActive(false);
        }

        //Set horse Name
        for (int x = 0; x < 8; ++x)
        {
            // The switch builds a winning-combination label for each row from the top finishers.
            // For example, if _AiPosition starts with 3, 5, 1, row 1 reads "3 OR 5", row 2 reads
            // "3 OR 5 OR 1", and row 3 reads "3 AND 5   OR   5 AND 3". Row 7 has no case and keeps
            // its text.
            switch (x)
            {
                case 0:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + "";
                    break;
                case 1:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " OR " + HorsePositionManager.instance._AiPosition[1];
                    break;
                case 2:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " OR " + HorsePositionManager.instance._AiPosition[1] + " OR " + HorsePositionManager.instance._AiPosition[2];
                    break;
                case 3:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " AND "
                                          + HorsePositionManager.instance._AiPosition[1] + "   OR   "
                                          + HorsePositionManager.instance._AiPosition[1] + " AND "
                                          + HorsePositionManager.instance._AiPosition[0];
                    break;
                case 4:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " AND " + HorsePositionManager.instance._AiPosition[1];
                    break;
                case 5:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " AND " + HorsePositionManager.instance._AiPosition[1] + "   AND  " + HorsePositionManager.instance._AiPosition[2];
                    break;
                case 6:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " AND " + HorsePositionManager.instance._AiPosition[1] + "   AND  " + HorsePositionManager.instance._AiPosition[2] + "  AND " + HorsePositionManager.instance._AiPosition[3];
                    break;
            }
            // With _AiPosition[0] = 3, this shows "3 " followed by the name at _SelectedHorse[2].
            // The minus one turns the 1-based horse number into an array index.
            _HorseName[x].text = HorsePositionManager.instance._AiPosition[x] + " " + HorseManager.instance._SelectedHorse[HorsePositionManager.instance._AiPosition[x] - 1]._Name;
            _HorsePosition[x].text = (x + 1).ToString();
            _Odds[x].text = HorseManager.instance._SelectedHorse[HorsePositionManager.instance._AiPosition[x] - 1]._Odds.ToString();
        }
        //Animation complite flage
        mb_AnimationCompleted = true;
        PlayerDataHandler.instance.LargestBets();
        PlayerDataHandler.instance.LargestWins();
        PlayerDataHandler.instance.TotalRace();
        LiveBetManagerOffline.instance.GameOverDataSave();

        //Save Game History in PlayerPref by shifting others
        for (int i = 0; i < 9; i++)
        {
            PlayerPrefs.SetInt("AmountBet" + (9 - i), PlayerPrefs.GetInt("AmountBet" + (8 - i)));
            PlayerPrefs.SetInt("Win" + (9 - i), PlayerPrefs.GetInt("Win" + (8 - i)));
            PlayerPrefs.SetInt("Loss" + (9 - i), PlayerPrefs.GetInt("Loss" + (8 - i)));
            PlayerPrefs.SetInt("RemainingBalance" + (9 - i), PlayerPrefs.GetInt("RemainingBalance" + (8 - i)));

        }
        // Slot 0 takes BetManager's invested, lost and won totals, while the other history in
        // UpdateHistoryAccordingToResult works from DataHandler.miTotalSpentValue.
        PlayerPrefs.SetInt("AmountBet" + 0, BetManager.instance._TotalInvestMoney);
        PlayerPrefs.SetInt("RemainingBalance" + 0, DataHandler.instance._BankBalance);
        PlayerPrefs.SetInt("Loss" + 0, BetManager.instance._TotalMoneyLoss);
        PlayerPrefs.SetInt("Win" + 0, BetManager.instance._TotalWon);

        //fullscreen ad
        ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication, string.Empty);
    }

    public override void OnExitAnimationCompleted()
    {
    }

    public override void OnBackButton()
    {
        // Besides going home, this clears the static win value and the spent total so the next
        // race starts from zero. The same three steps appear for the HomeBtn item.
        GameHandler.instance.Home();
        DataHandler._WinValue = 0;
        DataHandler.instance.miTotalSpentValue = 0;
        _screenManager.LoadScreen("Loading Screen");

    }

    public override void OnSelectedEvent(GUIItem item)
    {
        //Player Touch Sound
        SoundHandler.instance.ButtonClick();

        //Home button for going to lobby
        if (item.name == "HomeBtn")
        {
            GameHandler.instance.Home();
            DataHandler._WinValue = 0;
            DataHandler.instance.miTotalSpentValue = 0;
            _screenManager.LoadScreen("Loading Screen");
        }

        //For Race Result Screen
        if (item.name == "RaceResult")
        {
            // Each tab handler runs in the same order: highlight the tab, store the choice, then
            // let GUIEnable switch panels using the stored value.
            PressUnPressImageChange((int)GameOverScreen.Result);
            _GameOverScreen = GameOverScreen.Result;
            GUIEnable();
        }
        //For Your Bets Screen
        if (item.name == "YourBet")
        {
            PressUnPressImageChange((int)GameOverScreen.TotalBets);
            _GameOverScreen = GameOverScreen.TotalBets;
            GUIEnable();
        }
        //For Stats Screen
        if (item.name == "Stats")
        {
            PressUnPressImageChange((int)GameOverScreen.Stats);
            _GameOverScreen = GameOverScreen.Stats;
            GUIEnable();
        }

        if (item.name == "Replay")
        {
            GameHandler.instance.Home();
            // Application.LoadLevel returns, and the rest of this block still runs, so the two
            // resets below take effect before the reloaded scene starts.
            Application.LoadLevel(Application.loadedLevel);
            DataHandler._WinValue = 0;
            DataHandler.instance.miTotalSpentValue = 0;
        }

        if(item.name == "VideoPlay")
        {
            EveryPlayHandler.Instance.PlayLastRecording();
            Debug.Log("VideoPlay");
        }
    }

    //Customization of each scene data
    //Change of text status and basically code starts from here
    public void UpdateText()
    {
        //Update History
        UpdateTextValue();
        UpdateHistoryAccordingToResult();

        // For a win, the net profit goes to the stats and the 10000-coin achievement check: won
        // 1500 on 1000 spent passes 500. For a loss, MaximumBetsLoss receives the whole amount
        // spent, not the net loss.
        if (BetManager.instance._TotalWon > DataHandler.instance.miTotalSpentValue)
        {
            _LossImage.gameObject.SetActive(false);
            PlayerDetailsManager.instance.BestStreak(true);
            PlayerDetailsManager.instance.MaximumBetsWon(BetManager.instance._TotalWon - DataHandler.instance.miTotalSpentValue);
            AchievementHandler.mi_Instance.WinCount();
            AchievementHandler.mi_Instance.WinMoreThan10000Coins(BetManager.instance._TotalWon - DataHandler.instance.miTotalSpentValue);
        }
        else
        {
            _WonImage.gameObject.SetActive(false);
            PlayerDetailsManager.instance.BestStreak(false);
            PlayerDetailsManager.instance.MaximumBetsLoss(DataHandler.instance.miTotalSpentValue);
        }

        //Value updation
        _Banktext.text = DataHandler.instance._CointText + DataHandler.instance._BankBalance + "";
        _WinText.text = DataHandler.instance._CointText + DataHandler._WinValue + "";
        _BetText.text = DataHandler.instance._CointText + BetManager.instance._PlayerBets.Count + "";
        _TotalBetsInvest.text = DataHandler.instance._CointText + DataHandler.instance.miTotalSpentValue + "";
    }

    private void GUIEnable()
    {
        // Each case turns on one panel and off the other two, then loads a sub-screen into
        // GameHandler._SubScreen. Only TotalBets loads the bet list scroll; the others load
        // EmptyScreen.
        switch (_GameOverScreen)
        {
            //Stats Screen
            case GameOverScreen.Stats:
                _StatsData.SetActive(true);
                _RaceResultData.SetActive(false);
                _TotalBetsData.SetActive(false);
                GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
                break;

            //Race Result
            case GameOverScreen.Result:
                _StatsData.SetActive(false);
                _RaceResultData.SetActive(true);
                _TotalBetsData.SetActive(false);
                GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
                break;

            //Total Bets
            case GameOverScreen.TotalBets:
                _StatsData.SetActive(false);
                _RaceResultData.SetActive(false);
                _TotalBetsData.SetActive(true);
                GameHandler.instance._SubScreen.LoadScreen("GameOverScroll");
                break;
        }
    }

    private void PressUnPressImageChange(int pIndex)
    {
        // Exactly the tab at pIndex shows its pressed image, and every other tab shows its
        // unpressed one. The loop runs over _UnPressImage.Length, so _PressImage must be at least
        // as long.
        for (int i = 0; i < _UnPressImage.Length; i++)
        {
            //for unPressed Image
            if (pIndex != i)
            {
                _UnPressImage[i].gameObject.SetActive(true);
                _PressImage[i].gameObject.SetActive(false);
            }
            //for pressed Image
            else
            {
                _UnPressImage[i].gameObject.SetActive(false);
                _PressImage[i].gameObject.SetActive(true);
            }
        }
    }

    private void SaveHorsePositionDataInDevice()
    {
        // The file holds one root object whose "HorseData" array has seven race entries. Each
        // entry has a RaceCount and a "HorsePosition" list of eight horse records.
        JSONObject _TotalJSONObj = new JSONObject(JSONObject.Type.OBJECT);

        //First Layer Array
        JSONObject _TotalData = new JSONObject(JSONObject.Type.ARRAY);
        _TotalJSONObj.AddField("HorseData", _TotalData);

        //Fill total Data For Seven Races
        for (int _raceNo = 0; _raceNo < 7; ++_raceNo)
        {
            //First Key
            JSONObject _BetNumber = new JSONObject(JSONObject.Type.OBJECT);
            // Every race entry reads the same current horse and position data, so the seven
            // entries differ only in RaceCount.
            _BetNumber.AddField("RaceCount", _raceNo);

            //Second Layer Array
            JSONObject _HorsePosition = new JSONObject(JSONObject.Type.ARRAY);

            //Increment for position values
            int a_Increment = 0;
            //Store all horse data
            for (int _horseNo = 0; _horseNo < 8; ++_horseNo)
            {
                //Third Layer Array
                JSONObject _HorseData = new JSONObject(JSONObject.Type.ARRAY);

                //Horse Name
                _HorseData.AddField("HorseName", HorseManager.instance._SelectedHorse[_horseNo]._Name);
                //Position value
                _HorseData.AddField("" + a_Increment, HorsePositionManager.instance._AiPosition[_horseNo]);
                //Odds of horse
                _HorseData.AddField("Odds", HorseManager.instance._SelectedHorse[_horseNo]._Odds);
                a_Increment++;
                //Add to second layer
                _HorsePosition.list.Add(_HorseData);

            }//end of eight data store
            //Third layer horse
            _BetNumber.AddField("HorsePosition", _HorsePosition);
            //Add to first layer
            _TotalData.list.Add(_BetNumber);

        }//end of 7 data store
        // CEditorFileHandler writes the JSON produced by print() under the names given in the next
        // line.
        string data = _TotalJSONObj.print();
        CEditorFileHandler.SaveFiledata("HorseData", "Horsedata", data);
    }

    private void SaveHorseStatsDataInDevice()
    {

    }

    private void SaveHorseBetsInDevice()
    {

    }

    private void UpdateHistoryAccordingToResult()
    {
        // The hard-coded indices 9 and 8 fit a list of ten entries. Then i runs 0 to 8 and copies
        // entry 8→9 down to 0→1, top first, so nothing is overwritten before it is read. The old
        // entry 9 is dropped.
        for (int i = 0; i < (PlayerHistoryManager.m_Instance._PlayerDetails.Count - 1); ++i)
        {
            PlayerHistoryManager.m_Instance._PlayerDetails[9 - i]._TrackNumber = PlayerHistoryManager.m_Instance._PlayerDetails[8 - i]._TrackNumber;
            PlayerHistoryManager.m_Instance._PlayerDetails[9 - i]._BetAmount = PlayerHistoryManager.m_Instance._PlayerDetails[8 - i]._BetAmount;
            PlayerHistoryManager.m_Instance._PlayerDetails[9 - i]._LossAmount = PlayerHistoryManager.m_Instance._PlayerDetails[8 - i]._LossAmount;
            PlayerHistoryManager.m_Instance._PlayerDetails[9 - i]._WonAmount = PlayerHistoryManager.m_Instance._PlayerDetails[8 - i]._WonAmount;
            PlayerHistoryManager.m_Instance._PlayerDetails[9 - i]._RemainningAmount = PlayerHistoryManager.m_Instance._PlayerDetails[8 - i]._RemainningAmount;
        }
        //Latest values
        int _TrackNumber = OnlineGameHandler._GameLevelMode;
        int _BetAmount = DataHandler.instance.miTotalSpentValue;
        int _WonAmount;
        int _LossEmount;
        // Only one of won or lost is non-zero. For example, spent 1000 and won 600 gives won 0 and
        // loss 400, while won 1500 gives won 500 and loss 0.
        if (BetManager.instance._TotalWon > DataHandler.instance.miTotalSpentValue)
        {
            _WonAmount = BetManager.instance._TotalWon - DataHandler.instance.miTotalSpentValue;
            _LossEmount = 0;
        }
        else
        {
            _WonAmount = 0;
            _LossEmount = DataHandler.instance.miTotalSpentValue - BetManager.instance._TotalWon;
        }
        // The remaining balance is read from the "BankBalance" PlayerPrefs key, not from
        // DataHandler._BankBalance.
        int _RemainingValue = PlayerPrefs.GetInt("BankBalance");

        //Store latest values in places of 0
        PlayerHistoryManager.m_Instance._PlayerDetails[0]._TrackNumber = _TrackNumber.ToString();
        PlayerHistoryManager.m_Instance._PlayerDetails[0]._BetAmount = _BetAmount.ToString();
        PlayerHistoryManager.m_Instance._PlayerDetails[0]._WonAmount = _WonAmount.ToString();
        PlayerHistoryManager.m_Instance._PlayerDetails[0]._LossAmount = _LossEmount.ToString();
        PlayerHistoryManager.m_Instance._PlayerDetails[0]._RemainningAmount = _RemainingValue.ToString();

        //Save history at gamer over save
        PlayerHistoryManager.m_Instance.SaveHistoryAtGameOver();
    }

    private void UpdateTextValue()
    {
        for (int x = 0; x < 8; ++x)
        {
            // DataTestHandler receives each finishing horse's name with its 1-based place. For
            // example, the winner is sent with 1.
            DataTestHandler.instance.UpdateHorseData(HorseManager.instance._SelectedHorse[HorsePositionManager.instance._AiPosition[x] - 1]._Name, x + 1);

            switch (x)
            {
                case 0:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + "";
                    break;
                case 1:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " OR " + HorsePositionManager.instance._AiPosition[1];
                    break;
                case 2:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " OR " + HorsePositionManager.instance._AiPosition[1] + " OR " + HorsePositionManager.instance._AiPosition[2];
                    break;
                case 3:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " AND "
                                          + HorsePositionManager.instance._AiPosition[1] + "   OR   "
                                          + HorsePositionManager.instance._AiPosition[1] + " AND "
                                          + HorsePositionManager.instance._AiPosition[0];
                    break;
                case 4:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " AND " + HorsePositionManager.instance._AiPosition[1];
                    break;
                case 5:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " AND " + HorsePositionManager.instance._AiPosition[1] + "   AND  " + HorsePositionManager.instance._AiPosition[2];
                    break;
                case 6:
                    _WinResult[x].text = HorsePositionManager.instance._AiPosition[0] + " AND " + HorsePositionManager.instance._AiPosition[1] + "   AND  " + HorsePositionManager.instance._AiPosition[2] + "  AND " + HorsePositionManager.instance._AiPosition[3];
                    break;
            }
            // This fills the same row texts as OnEntryAnimationCompleted, with the same 1-based
            // horse number to index mapping.
            _HorseName[x].text = HorsePositionManager.instance._AiPosition[x] + " " + HorseManager.instance._SelectedHorse[HorsePositionManager.instance._AiPosition[x] - 1]._Name;
            _HorsePosition[x].text = (x + 1).ToString();
            _Odds[x].text = HorseManager.instance._SelectedHorse[HorsePositionManager.instance._AiPosition[x] - 1]._Odds.ToString();
        }
    }
}
