/*
 * Runs the pre-race track screen. It shows the bank balance and total bets, and it enables the
 * race button only when the current level mode has bets. Most navigation buttons load another
 * screen, set the "EmptyScreen" sub-screen, and exit both this screen and "TotalBetScreen" by
 * setting their fade states to Exit. Race writes JSON snapshots of horse positions, bets and start
 * time through CEditorFileHandler, records the total stake and several PlayerPrefs flags, and
 * opens the countdown. It also sets mb_StartRace, which makes OnExitAnimationCompleted start
 * EveryPlayHandler recording. The build type decides whether the coin store can be reached.
 */
using UnityEngine;
using System.Collections;

using TestingHorseNewData;

using TorlaDex;
using TorlaDex.Extension;

public class TrackDataScreenManager : GUIItemsManager
{
    public GUIText _BankBalance;
    public GUIText _TotalBets;
    public GUIText _TotalBGBets;
    public GUIText _PossibleWinText;

    public GameObject _RaceButton;
    public GameObject _RaceButtonDisable;

    /// <summary>
    /// Bet count for the level mode read in Start. Modes other than 1 to 4 leave it at 0, which
    /// keeps the race button disabled.
    /// </summary>
    int mNoOfBetCount;
    public string _TimeAtBet;
    /// <summary>
    /// Sum of bet amounts, computed only when Race is pressed.
    /// </summary>
    int mi_TotalBet;

    public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;

    /// <summary>
    /// Set only by the Race button. OnExitAnimationCompleted reads it.
    /// </summary>
    bool mb_StartRace;

    /// <summary>
    /// In custom and no-IAP builds, customStatus hides AddCoin and disables the button component on
    /// CoinsBar.
    /// </summary>
    public GameObject AddCoin;
    public GameObject CoinsBar;

    // Use this for initialization
    void Start () 
    {
        Init();

        customStatus();

        // _GameLevelMode picks which per-mode bet list is counted for the race button.
        switch (OnlineGameHandler._GameLevelMode)
        {
            case 1 :

                mNoOfBetCount = BetManager.instance._PlayerBets1.Count;

                break;

            case 2 :

                mNoOfBetCount = BetManager.instance._PlayerBets2.Count;

                break;

            case 3 :

                mNoOfBetCount = BetManager.instance._PlayerBets3.Count;

                break;

            case 4 :

                mNoOfBetCount = BetManager.instance._PlayerBets4.Count;

                break;
        }

        // Opens the total-bet sub-screen. Later handlers look it up by the name "TotalBetScreen"
        // to exit it.
        GameHandler.instance._SubScreen.LoadScreen("TotalBetScreen");
        // Runs after the bet count is set, because UpdateText uses mNoOfBetCount to choose the
        // race button.
        UpdateText();

        _GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();
    }

    /// <summary>
    /// Custom, CustomWithQuit, CustomWithIAP and FreeWithOutIAP builds block the path to the store.
    /// Free, Premium and FreeWithAlphonso leave both controls as they are.
    /// </summary>
    void customStatus()
    {
        switch (ExternalInterfaceHandler.Instance.BuildType)
        {
        case eEXTERNAL_Build_Type.Free:
            break;

        case eEXTERNAL_Build_Type.Premium:
            break;

        case eEXTERNAL_Build_Type.Custom:
            CoinsBar.GetComponent<GUIItemButton>().enabled = false;
            AddCoin.SetActive(false);
            break;

        case eEXTERNAL_Build_Type.CustomWithQuit:
            CoinsBar.GetComponent<GUIItemButton>().enabled = false;
            AddCoin.SetActive(false);
            break;

        case eEXTERNAL_Build_Type.CustomWithIAP:
            CoinsBar.GetComponent<GUIItemButton>().enabled = false;
            AddCoin.SetActive(false);
            break;

        case eEXTERNAL_Build_Type.FreeWithOutIAP:
            CoinsBar.GetComponent<GUIItemButton>().enabled = false;
            AddCoin.SetActive(false);
            break;

        case eEXTERNAL_Build_Type.FreeWithAlphonso:
            break;
        }
    }

    public override void OnEntryAnimationCompleted()
    {
        // Exactly one of the two race buttons is hidden here. With no bets the active one is
        // hidden; otherwise the disabled placeholder is hidden.
        if(mNoOfBetCount == 0)
        {
            _RaceButton.SetActive(false);
        }
        else
        {
            _RaceButtonDisable.SetActive(false);
        }

        UpdateButton();
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
    }

    public override void OnExitAnimationCompleted()
    {
        // Recording starts only when the exit was caused by Race, not by back or other navigation.
        if(mb_StartRace==true)
        {
            EveryPlayHandler.Instance.StartRecording(false);
        }
    }

    public override void OnBackButton()
    {
        // Back always goes to MainMenu, whichever screen came before.
        _screenManager.LoadScreen("MainMenu");
        GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
        _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        // Requires an active object named "TotalBetScreen"; GameObject.Find does not see inactive
        // objects.
        GameObject.Find("TotalBetScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
    }

    public override void OnSelectedEvent(GUIItem item)
    {
        SoundHandler.instance.ButtonClick();

        if (item.name == "DailyRaceFormBtn")
        {
            _screenManager.LoadScreen("DailyRaceForm");
            // Stores "TrackData" as userdata on both the main and sub-screen managers before
            // leaving.
            _screenManager.userdata = "TrackData";
            GameHandler.instance._SubScreen.userdata = "TrackData";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TotalBetScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }
        if (item.name == "BetBtn")
        {
            _screenManager.LoadScreen("BetScreen");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TotalBetScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }
        if (item.name == "Horses")
        {
            // Unlike the other buttons, Horses sets no fade state, so neither this screen nor
            // TotalBetScreen is told to exit.
            _screenManager.LoadScreen("HorseDetails");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
        }
        if (item.name == "HomeBtn")
        {
            _screenManager.LoadScreen("MainMenu");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
            GameObject.Find("TotalBetScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
        }
        if (item.name == "AddCoin")
        {
            _screenManager.LoadScreen("StoreScreen");
            // The store's back handler loads the screen named in userdata, which is how it gets
            // back to this screen.
            _screenManager.userdata = "TrackData";
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit; 
            GameObject.Find("TotalBetScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit; 
        }
        if (item.name == "Race")
        {
            // Race order: the countdown screen is loaded, the sounds start and the data files are
            // written before the totals and flags are recorded and the screens are closed.
            _screenManager.LoadScreen("3CountDown");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            PlayerPrefs.SetInt("FirstRace", 1);
            SoundHandler.instance.GameStartSound();
            SoundHandler.instance.GameMainMenuSound();
            SoundHandler.instance.BgSoundEnableDisable(true);

            //For Save Horses Position
            SaveHorsePositionDataInDevice();

            //For Save Horses Position after match over
            SaveHorsePositionAfterMatchOverDataInDevice();

            //For Save Horses Stats
            SaveHorseStatsDataInDevice();

            //For Save Horses Bets
            SaveHorseBetsInDevice();

            SaveRaceTimeInDevice();

            mi_TotalBet = 0;
            // Sums every entry in _PlayerBets, not the per-mode list counted in Start. Example:
            // bets of 10, 20 and 5 pass 35 to UpdateMaximumBets.
            for (int i=0;i<BetManager.instance._PlayerBets.Count;i++)
            {
                mi_TotalBet += BetManager.instance._PlayerBets[i]._BetAmount;
            }
            PlayerDetailsManager.instance.UpdateMaximumBets(mi_TotalBet);
            PlayerPrefs.SetInt("ReadData", 1);
            TestingHorseNewData.TestHorseGameResultTest.Instance.UpdateValue();
            // Requires an active object named "DUmmyScreen" that carries a ScreenManager.
            GameObject.Find("DUmmyScreen").GetComponent<ScreenManager>().closeScreenManager();
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit; 
            GameObject.Find("TotalBetScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit; 

            RaceStartAchievement();
            // Background full-screen ads are set to Deactivate for the race.
            ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;

            mb_StartRace = true;
        }
        if (item.name == "Pre")
        {
            print("back");
            // Pre and Next move _ValueAccordingBetsCount by 10 and multiplier by 1 in step.
            // Example: 30 with multiplier 3 becomes 40 with multiplier 4 after Next.
            TotalBetScreenManager.instance._ValueAccordingBetsCount -= 10;
            TotalBetScreenManager.instance.multiplier--;
            TotalBetScreenManager.instance.AssignText();
            UpdateButton();
        }

        if (item.name == "Next")
        {
            TotalBetScreenManager.instance._ValueAccordingBetsCount += 10;
            TotalBetScreenManager.instance.multiplier++;
            TotalBetScreenManager.instance.AssignText();
            UpdateButton();
        }
        if (item.name == "ClearBtn")
        {
            // Clears all bets and DataHandler state, refreshes the total-bet text and returns to
            // the bet screen.
            BetManager.instance.DeleteAll();
            DataHandler.instance.Clear();
            TotalBetScreenManager.instance.AssignText();
            _screenManager.LoadScreen("BetScreen");
            GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
            UpdateText();
            _GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit; 
            GameObject.Find("TotalBetScreen").GetComponent<GUIFadeInFadeInOnt>()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit; 
            
        }
    }

    void RaceStartAchievement()
    {
        // The key combines the mode number, so mode 2 sets "Track 2" to 1.
        PlayerPrefs.SetInt("Track "+OnlineGameHandler._GameLevelMode, 1);
        AchievementHandler.mi_Instance.PlaceBetsInAllEnv();
    }

    public void UpdateText()
    {
        // Reads the balance from DataHandler._BankBalance, while the store screen reads
        // PlayerPrefs "BankBalance".
        _BankBalance.text = DataHandler.instance._CointText + DataHandler.instance._BankBalance.ToString();
        // Both totals are placed before the coin text, unlike the balance, which follows it.
        _TotalBets.text = BetManager.instance.TotalBetAmountCount() + DataHandler.instance._CointText;
        _TotalBGBets.text = BetManager.instance.TotalBetAmountCount() + DataHandler.instance._CointText;

        if(mNoOfBetCount == 0)
        {
            _RaceButton.SetActive(false);
            _RaceButtonDisable.SetActive(true);
        }
        else
        {
            // With bets, only the disabled placeholder is hidden; nothing here makes the active
            // race button visible again.
            _RaceButtonDisable.SetActive(false);
        }
    }

    /// <summary>
    /// Has no body, so the calls after Pre, Next and the entry animation change nothing on screen.
    /// </summary>
    public void UpdateButton()
    {
    }

    /// <summary>
    /// Writes {"HorseDataSaveAtGameStart":[{"RaceCount":0,"HorsePosition":[eight horse entries]}]}.
    /// The outer loop runs exactly once. The AI position and name arrays and _SelectedHorse each
    /// need at least eight elements.
    /// </summary>
    void SaveHorsePositionDataInDevice()
    {
        JSONObject horsePositionJSON = new JSONObject(JSONObject.Type.OBJECT);
        JSONObject gameStartDataArr = new JSONObject(JSONObject.Type.ARRAY);
        horsePositionJSON.AddField("HorseDataSaveAtGameStart", gameStartDataArr);

        for (int j = 0; j < 1; j++)
        {
            JSONObject gameLevelJSON = new JSONObject(JSONObject.Type.OBJECT);
            gameLevelJSON.AddField("RaceCount", j);

            JSONObject horsePositionArr = new JSONObject(JSONObject.Type.ARRAY);
            int horseIndex = 0;
            for (int i = 0; i < 8; i++)
            {
                JSONObject hArr = new JSONObject(JSONObject.Type.ARRAY);
                // The AI position is keyed by the horse index as a string, "0" to "7".
                hArr.AddField(string.Empty + horseIndex, HorsePositionManager.instance._AiPosition[i]);
                hArr.AddField("HorseName", HorseManager.instance._SelectedHorse[i]._Name);
                hArr.AddField("Odds", HorseManager.instance._SelectedHorse[i]._Odds);
                hArr.AddField("Position", HorsePositionManager.instance._AIActualName[i]);
            
                horseIndex++;
                horsePositionArr.list.Add(hArr);
            }
            gameLevelJSON.AddField("HorsePosition", horsePositionArr);
            gameStartDataArr.list.Add(gameLevelJSON);
        }
        string horsePositionDetails = horsePositionJSON.print(); 
        CEditorFileHandler.SaveFiledata("HorseDataSaveAtGameStart", "HorseDataSaveAtGameStart", horsePositionDetails);
    }

    /// <summary>
    /// Same layout as the start snapshot, but under the root "HorseDataResult". The index goes into
    /// an "Index" field and the AI position is left out.
    /// </summary>
    void SaveHorsePositionAfterMatchOverDataInDevice()
    {
        JSONObject horsePositionJSON = new JSONObject(JSONObject.Type.OBJECT);
        JSONObject horseDataResultArr = new JSONObject(JSONObject.Type.ARRAY);
        horsePositionJSON.AddField("HorseDataResult", horseDataResultArr);

        for (int j = 0; j < 1; j++)
        {
            JSONObject gameLevelJSON = new JSONObject(JSONObject.Type.OBJECT);
            gameLevelJSON.AddField("RaceCount", j);

            JSONObject horsePositionArr = new JSONObject(JSONObject.Type.ARRAY);
            int horseIndex = 0;
            for (int i = 0; i < 8; i++)
            {
                JSONObject hArr = new JSONObject(JSONObject.Type.ARRAY);
                hArr.AddField("HorseName", HorseManager.instance._SelectedHorse[i]._Name);
                hArr.AddField("Index", horseIndex);
                hArr.AddField("Odds", HorseManager.instance._SelectedHorse[i]._Odds);
                hArr.AddField("Position", HorsePositionManager.instance._AIActualName[i]);

                horseIndex++;
                horsePositionArr.list.Add(hArr);
            }
            gameLevelJSON.AddField("HorsePosition", horsePositionArr);
            horseDataResultArr.list.Add(gameLevelJSON);
        }

        string horsePositionDetails = horsePositionJSON.print(); 
        CEditorFileHandler.SaveFiledata("HorseDataResultData", "HorseDataResultDetails", horsePositionDetails);
    }

    /// <summary>
    /// Has no body, so the stats step of Race writes nothing.
    /// </summary>
    void SaveHorseStatsDataInDevice()
    {
    }

    /// <summary>
    /// Writes one object per entry in _PlayerBets, each with its type, win and loss values, amount,
    /// box flag and horse list.
    /// </summary>
    void SaveHorseBetsInDevice()
    {
        JSONObject horseBetDataJSON = new JSONObject(JSONObject.Type.OBJECT);
        JSONObject betsArr = new JSONObject(JSONObject.Type.ARRAY);
        horseBetDataJSON.AddField("HorseBets", betsArr);

        for (int j = 0; j < 1; j++)
        {
            JSONObject gameLevelJSON = new JSONObject(JSONObject.Type.OBJECT);
            gameLevelJSON.AddField("RaceCount", j);

            JSONObject horseBetDataArr = new JSONObject(JSONObject.Type.ARRAY);
            int horseIndex = 0;
            for (int i = 0; i < BetManager.instance._PlayerBets.Count; i++)
            {
                horseIndex++;
                JSONObject hArr = new JSONObject(JSONObject.Type.OBJECT);
                hArr.AddField("BetType", BetManager.instance._PlayerBets[i]._BetType);
                hArr.AddField("Won", BetManager.instance._PlayerBets[i]._Won);
                hArr.AddField("Loss", BetManager.instance._PlayerBets[i]._Loss);
                // The keys "BetAmount " and "Box " end in a space, so any reader must match them
                // exactly.
                hArr.AddField("BetAmount ", BetManager.instance._PlayerBets[i]._BetAmount);
                hArr.AddField("Box ", BetManager.instance._PlayerBets[i]._BoxEnable);

                JSONObject horsePositionArr = new JSONObject(JSONObject.Type.ARRAY);
                int positionIndex = 0;
                for (int k = 0; k < BetManager.instance._PlayerBets[i]._HorseNo.Count; k++)
                {
                    // Keys are numbered from 1 because the counter is incremented before use. A
                    // bet with _HorseNo [3, 5] becomes [{"Horse1":3},{"Horse2":5}].
                    positionIndex++;
                    JSONObject positionArr = new JSONObject(JSONObject.Type.OBJECT);
                    positionArr.AddField("Horse" + positionIndex, BetManager.instance._PlayerBets[i]._HorseNo[k]);
                    horsePositionArr.list.Add(positionArr);
                }
                hArr.AddField("HorsePosition", horsePositionArr);
                horseBetDataArr.list.Add(hArr);
            }
            gameLevelJSON.AddField("BetTypes", horseBetDataArr);
            betsArr.list.Add(gameLevelJSON);
        }

        string betsData = horseBetDataJSON.print(); 
        CEditorFileHandler.SaveFiledata("HorseBets", "HorseBets", betsData);
    }

    void SaveRaceTimeInDevice()
    {
        JSONObject raceTimeJSON = new JSONObject(JSONObject.Type.OBJECT);
        JSONObject raceTimestampArr = new JSONObject(JSONObject.Type.ARRAY);
        raceTimeJSON.AddField("TraceRaceTime", raceTimestampArr);

        for (int j = 0; j < 1; j++)
        {
            JSONObject timeStamp = new JSONObject(JSONObject.Type.OBJECT);
            // Records local time in the current culture's default DateTime format.
            timeStamp.AddField("Time",System.DateTime.Now.ToString());
            
            raceTimestampArr.list.Add(timeStamp);
        }
        string timeData = raceTimeJSON.print(); 
        CEditorFileHandler.SaveFiledata("TraceRaceTime", "TraceRaceTime", timeData);
    }

    /// <summary>
    /// Not started anywhere in this file. It waits one second, then calls StartGameDataSet on the
    /// race result handler.
    /// </summary>
    IEnumerator HorseSpeedUpdate()
    {
        yield return new WaitForSeconds(1);

        TestingHorseNewData.RaceResultHandlerTest.instance.StartGameDataSet();
    }
}
