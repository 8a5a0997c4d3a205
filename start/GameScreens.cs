// The start's stand-in for the game's screen prefabs: the templates each screen manager can load,
// with their items and elements (see Screens for the spec form).
using UnityEngine;
using static GameStart.Inspector;
using static GameStart.Screens;

namespace GameStart
{
    /// <summary>
    /// Builds the screen templates each screen manager can load by name. Each Screen call returns
    /// the new manager component, so the lines after it can fill in further fields.
    /// </summary>
    public static class GameScreens
    {
        /// <summary>
        /// The offline screen set. A template's name is what ScreenManager.LoadScreen must match
        /// exactly, including spellings such as "PlayerDetals".
        /// </summary>
        public static void Build(ScreenManager pMain, ScreenManager pSub, ScreenManager pOtherSub)
        {
            Screen<MainMenuScreenManager>(pMain, "MainMenu", "_RemoveObject=RemoveAds", "_leaderBtn=LeatherBoard",
                "_AchiveBtn=Achei", "AddCoins=AddCoin", "settingsButton=Settings", "HelpButton=Help", "playerBtn=PlayerBtn",
                "CoinsBar=CoinsBar", "mg_GiftTexture=Gift", "ActiveBets", "Credit Page", "BackBtn");
            Screen<TrackSelectionScreenManager>(pSub, "TrackSelectionScreen", "Track1", "Track2", "Track3", "Track4");
            // pSub and pOtherSub each get their own "EmptyScreen", because every manager searches
            // only its own templates.
            Screen<EmptyScreenManager>(pSub, "EmptyScreen");
            Screen<EmptyScreenManager>(pOtherSub, "EmptyScreen");

            DailyRaceFormScreenManager lRaceForm = Screen<DailyRaceFormScreenManager>(pMain, "DailyRaceForm",
                "_EnableButton=Race", "_DisableButton=Race Disable", "BackBtn", "PlayerDetails", "_Button#0");
            // A pop-up prefab passed to the race form, which holds only its transform.
            lRaceForm._SelectHorseFirstPopUp = PopUp<SelectHorsePopup>("SelectHorseFirstPopUp", "Select a horse first");
            // Eight horse buttons, one per horse, plus eight info items.
            Screen<HorceSelectionScreenManager>(pSub, "HorseSelectionScreen", "_HorseBtn#8=Horse#Bg",
                "Info1", "Info2", "Info3", "Info4", "Info5", "Info6", "Info7", "Info8");

            BetScreenManager lBet = Screen<BetScreenManager>(pMain, "BetScreen", "_PreVBetBtn=PrevBetBtn", "_NextBetBtn=NextBetBtn",
                "_ChangeBtn#4=Change#Btn", "_HorseDetails#4", "_HorseOddsDetails#4", "_HorseDetailsButton#4=Details#Btn",
                "_HorseDetailsButtonText#4", "_PriceValueText#6", "_BetBtn=BetBtn", "_BetDisable=BetBtnDisable",
                "_ContinueBtn=ContinueButton", "_EnableButton#7=#Mode", "_DisableButton#7", "_TickBoxes=TickBg",
                "_TickInstruction=TickInfo", "AddCoin=AddCoin", "CoinsBar=CoinsBar", "Price1Bg", "Price2Bg", "Price3Bg",
                "Price4Bg", "Price5Bg", "Price6Bg", "BackBtn", "ClearBtn", "RaceFormBtm", "BankButton");
            lBet._HIghLightEffect = lBet.gameObject.AddComponent<HIghLightEffect>();
            // Six image effects, one per stake. Each is a child named with its index, from
            // "_ImageEffect[0]" to "_ImageEffect[5]".
            lBet._HIghLightEffect._ImageEffect = Array(6, i => (GameObject)Element(lBet.gameObject, "_ImageEffect[" + i + "]", typeof(GameObject)));
            lBet._SelectOneBetsPopUp = PopUp<PopUpManager>("SelectOneBetsPopUp", "Select a stake first");

            Screen<TrackDataScreenManager>(pMain, "TrackData", "_RaceButton=Race", "AddCoin=AddCoin",
                "CoinsBar=CoinsBar", "BetBtn", "ClearBtn", "DailyRaceFormBtn", "HomeBtn", "Horses", "Next", "Pre");
            TotalBetScreenManager lSlip = Screen<TotalBetScreenManager>(pSub, "TotalBetScreen", "_BetsDetails#20", "_DeleteBetBtn#20=Bet#");
            // The bet slip's cameraObject gets a Camera component.
            lSlip.cameraObject.AddComponent<Camera>();

            // The countdown chain names GamePlayScreen before its template exists below. This
            // works because a name is only looked up when the screen is loaded.
            CountDowns<CountDown>(pMain);
            Screen<GamePlayPossibleWin>(pMain, "GamePlayScreen", "mg_LeftButton=Arrow Left", "mg_RightButton=Arrow Right",
                "_BetsDetails#20", "Pause");
            Screen<ResumeManager>(pMain, "PauseScreen", "Resume", "Leave", "on", "off");

            GameOverScreenManager lGameOver = Screen<GameOverScreenManager>(pMain, "GameOverScreen", "_UnPressImage#3", "_PressImage#3",
                "_EveryPlayButton=VideoPlay", "Stats", "RaceResult", "YourBet", "HomeBtn", "Replay");
            // The stats and race-result panels are grouped element sets on the game-over screen.
            Group(lGameOver, "_StatsData", "_Banktext", "_WinText", "_BetText", "_TotalBetsInvest", "_WonText", "_WonImage", "_LossImage");
            Group(lGameOver, "_RaceResultData", "_HorseName", "_HorsePosition", "_Odds", "_WinResult");
            Screen<GameOverScrollManager>(pSub, "GameOverScroll", "_TotalBets#20", "_BetAmount#20", "_BetType#20", "_HorseName#20",
                "_Won#20", "_Lost#20");

            Screen<HorseDetailsScreenManager>(pMain, "HorseDetails", "_HorseNextBtn=NextHorseBtn", "_HorsePrevBtn=PrevHorseBtn", "BackBtn");
            StoreScreenManager lStore = Screen<StoreScreenManager>(pMain, "StoreScreen", "_RemoveObject=RemoveAds", "_WatchVideo=WatchVideo",
                "_WatchVideoAtRemoveAds=WatchVideo", "Pack1", "Pack2", "Pack3", "Pack4", "Pack5", "Pack6", "BackBtn");
            // Six coin amounts, paired by index with Pack1 to Pack6.
            lStore._StoresBalance = new[] { 1000, 2500, 6000, 15000, 40000, 100000 };
            Element(lStore.gameObject, "CoinValue", typeof(GameObject));
            lStore._CoinEffect = CoinEffect();
            NoMoreCoins lNoCoins = Screen<NoMoreCoins>(pSub, "NoMoreCoins", "_CoinsMoneyValue#4", "Pack1", "Pack2", "Pack3", "Pack4",
                "WatchAds", "CloseBtn");
            // Four amounts, paired with Pack1 to Pack4 and the four _CoinsMoneyValue texts.
            lNoCoins._StoresBalance = new[] { 1000, 2500, 6000, 15000 };
            Screen<NoMoreCoins>(pSub, "NoMoreCoinsCustom", "_CoinsMoneyValue#0", "CloseBtn");
            Screen<NoMoreBets>(pSub, "NoMoreBets", "Yes", "No");

            Screen<DailyBonusScreenManager>(pMain, "DailyBonusScreen", "Collect", "HomeBtn");
            string[] lSettings = { "_LeaderBoardBtn=LeatherBoard", "_AchiveBtn=Achei", "BackBtn", "on", "off", "GallopMusic",
                "GraphicsSetting", "PushNotificationSettings", "Google Sign", "PrivacyPolicy" };
            Screen<SettingsScreenManager>(pMain, "SettingScreenForAndroid", lSettings);
            // The Alphanso variant shows every item of the plain settings screen plus the two
            // opt-out buttons.
            Screen<SettingsScreenManager>(pMain, "SettingScreenForAndroidAlphanso",
                System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(lSettings, new[] { "_OptOutOn=OptOutOn", "_OptOutoff=OptOutOff" })));
            Screen<HelpSCreenManager>(pMain, "HelpScreen", "BackBtn");
            CreditPage lCredits = Screen<CreditPage>(pMain, "CreditPage", "BackBtn", "Exit");
            CreditPagePack.GuiSiftManager lScroll = lCredits.gameObject.AddComponent<CreditPagePack.GuiSiftManager>();
            // Element returns a plain object, so the result is cast to the type it was asked for.
            // GuiSiftManager moves this text between _MinMosition 0 and _MaxPosition 1.
            lScroll._GuiElement = ((GUIText)Element(lCredits.gameObject, "Credits", typeof(GUIText))).transform;
            lScroll._GuiElement.GetComponent<GUIText>().text = "A horse race betting game";
            lScroll._Creditpage = true;
            lScroll._MinMosition = 0f;
            lScroll._MaxPosition = 1f;
            ((GUITexture)Element(lCredits.gameObject, "ColourCycle", typeof(GUITexture))).gameObject.AddComponent<ChangeColorManager>();
            // Exit pins the exit animation of every child of the page.
            foreach (Transform lChild in lCredits.transform)
                if (lChild.GetComponent<MenuItemExitAnim>() == null)
                    lChild.gameObject.AddComponent<MenuItemExitAnim>()._EndPos = lChild.position;

            Screen<PlayerProfileScreenmanager>(pMain, "PlayerProfile", "BackBtn");
            Screen<PlayerDetailsScreenManager>(pSub, "PlayerDetals");
            Screen<HistoryDetailsManager>(pOtherSub, "HistoryDetailsScreen", "_TrackNo#10", "_AmountBet#10", "_Win#10", "_Loss#10",
                "_RemainingBalance#10");

            // Shared must run last, because its prefab loop covers only templates that already
            // exist.
            Shared(pMain, pSub, pOtherSub);
        }

        /// <summary>The online mode's screens, under the same names.</summary>
        public static void BuildOnline(ScreenManager pMain, ScreenManager pSub, ScreenManager pOtherSub)
        {
            // The online set reuses the offline screen names, so flow code that calls LoadScreen
            // by name works in either mode.
            Screen<MainMenuScreenManagerOnline>(pMain, "MainMenu", "AddCoin", "PlayerBtn", "Help", "Settings", "LederBoard", "ActiveBets");
            TrackSelectionScreenManagerOnline lTracks = Screen<TrackSelectionScreenManagerOnline>(pSub, "TrackSelectionScreen",
                "_Track#4=Track#", "_TrackTime#4", "_NoOfUsers#4", "_TrackPosition#0");
            lTracks._TimeText = new string[4];
            for (int i = 0; i < 4; i++)
            {
                // Track i comes to rest at height 0.8, 0.6, 0.4 and 0.2. Setting _EndPos to the
                // same point means the entry animation leaves it where it is.
                lTracks._Track[i].position = new Vector3(0.5f, 0.8f - 0.2f * i, 0f);
                lTracks._Track[i].GetComponent<MenuItemEntryAnim>()._EndPos = lTracks._Track[i].position;
                // Unity keeps a child's world position when its parent changes. Items also still
                // collects nested children, so these texts keep their own entry animation.
                lTracks._TrackTime[i].transform.parent = lTracks._Track[i];
                lTracks._NoOfUsers[i].transform.parent = lTracks._Track[i];
            }
            // One zero vector per track.
            lTracks._TrackPosition = new Vector3[4];
            Screen<EmptyScreenManagerOnline>(pSub, "EmptyScreen");
            Screen<EmptyScreenManagerOnline>(pOtherSub, "EmptyScreen");

            Screen<DailyRaceFormScreenManagerOnline>(pMain, "DailyRaceForm", "BackBtn", "PlayerDetails", "Race", "_Button#0");
            Screen<HorceSelectionScreenManagerOnline>(pSub, "HorseSelectionScreen", "_HorseBtn#8=Horse#Bg",
                "Info1", "Info2", "Info3", "Info4", "Info5", "Info6", "Info7", "Info8")._MinButtonPressValue = 1f;
            Screen<HorseDetailsScreenManagerOnline>(pMain, "HorseDetails", "_HorseNextBtn=NextHorseBtn", "_HorsePrevBtn=PrevHorseBtn", "BackBtn");
            Screen<BetScreenManagerOnline>(pMain, "BetScreen", "_PreVBetBtn=PrevBetBtn", "_NextBetBtn=NextBetBtn",
                "_ChangeBtn#4=Change#Btn", "_HorseDetails#4", "_HorseDetailsButton#4=Details#Btn", "_HorseDetailsButtonText#4",
                "_PriceValueText#6", "_BetBtn=BetBtn", "_ContinueBtn=ContinueButton", "_EnableButton#7=#Mode",
                "_DisableButton#7", "_TickBoxes=TickBg", "Price1Bg", "Price2Bg", "Price3Bg", "Price4Bg", "Price5Bg", "Price6Bg",
                "BackBtn", "ClearBtn", "RaceFormBtm")._HorseNoCount = new int[4];
            Screen<TrackDataScreenManagerOnline>(pMain, "TrackData", "_RaceButton=Race", "AddCoin", "BetBtn", "ClearBtn",
                "DailyRaceFormBtn", "HomeBtn", "Horses", "Next", "Pre");
            TotalBetScreenManagerOnline lSlip = Screen<TotalBetScreenManagerOnline>(pSub, "TotalBetScreen", "_BetsDetails#20", "_DeleteBetBtn#20=Bet#");
            lSlip.cameraObject.AddComponent<Camera>();
            Screen<OnlineRaceStartInformation>(pMain, "OnlineGameStartInformation", "HOME", "PLACE MORE BETS");
            Screen<OnlineRaceStartInformation>(pSub, "OnlineGame10SecStartInformation");
            Screen<NoMoreCoinsOnline>(pSub, "NoMoreCoins", "Yes", "No");
            Screen<NoMoreBetsOnline>(pSub, "NoMoreBets", "Yes", "No");

            CountDowns<CountDownOnline>(pMain);
            Screen<GamePlayScreenManagerOnline>(pMain, "GamePlayScreen", "Pause");
            Screen<ResumeManagerOnline>(pMain, "PauseScreen", "Resume", "Leave");
            GameOverScreenManagerOnline lGameOver = Screen<GameOverScreenManagerOnline>(pMain, "GameOverScreen", "_UnPressImage#3",
                "_PressImage#3", "Stats", "RaceResult", "YourBet", "HomeBtn");
            Group(lGameOver, "_StatsData", "_Banktext", "_WinText", "_BetText", "_LossText", "_WonText", "_WonImage", "_LossImage");
            Group(lGameOver, "_RaceResultData", "_HorseName", "_HorsePosition", "_Odds", "_WinResult");
            Screen<GameOverScrollManagerOnline>(pSub, "GameOverScroll", "_TotalBets#20", "_BetAmount#20", "_BetType#20",
                "_HorseName#20", "_Won#20", "_Lost#20");

            Screen<StoreScreenManagerOnline>(pMain, "StoreScreen", "Pack1", "Pack2", "Pack3", "Pack4", "Pack5", "Pack6", "BackBtn")
                ._StoresBalance = new[] { 1000, 2500, 6000, 15000, 40000, 100000 };
            Screen<SettingsScreenManagerOnline>(pMain, "SettingScreen", "BackBtn", "on", "off", "GallopMusic", "GraphicsSetting",
                "PushNotificationSettings", "ActivityMsgSettings", "VibrationSettings");
            Screen<HelpScreenManagerOnline>(pMain, "HelpScreen", "BackBtn");
            Screen<PlayerProfileScreenmanagerOnline>(pMain, "PlayerProfile", "BackBtn");
            Screen<PlayerDetailsScreenManagerOnline>(pSub, "PlayerDetals");
            Screen<HistoryDetailsManagerOnline>(pOtherSub, "HistoryDetailsScreen", "_TrackNo#10", "_AmountBet#10", "_Win#10",
                "_Loss#10", "_RemainingBalance#10");
            Screen<DailyBonusScreenManagerOnline>(pMain, "DailyBonusScreen", "Collect", "HomeBtn");

            Shared(pMain, pSub, pOtherSub);
        }

        /// <summary>The countdown screens, each naming the next; the last leads to the race.</summary>
        private static void CountDowns<T>(ScreenManager pMain) where T : GUIItemsManager
        {
            // Each countdown names the next screen for its manager to load: 3CountDown, then
            // 2CountDown, then 1CountDown, then GamePlayScreen.
            Set(Screen<T>(pMain, "3CountDown"), "_PageName", "2CountDown");
            Set(Screen<T>(pMain, "2CountDown"), "_PageName", "1CountDown");
            Set(Screen<T>(pMain, "1CountDown"), "_PageName", "GamePlayScreen");
        }

        /// <summary>The screens both modes have with the same class; then every template becomes a
        /// prefab.</summary>
        private static void Shared(ScreenManager pMain, ScreenManager pSub, ScreenManager pOtherSub)
        {
            Screen<LoadingManager>(pMain, "Loading Screen");
            Screen<InformationPage>(pSub, "InformationPage");
            LiveBetsManager lLiveBets = Screen<LiveBetsManager>(pMain, "LiveBetsManager", "_VeiwResult#7=Details#Btn", "BackBtn");
            // Of the seven result buttons, those at indices 5 and 6 are hidden, which leaves five
            // visible.
            lLiveBets._VeiwResult[5].SetActive(false);
            lLiveBets._VeiwResult[6].SetActive(false);
            Screen<GameStatsManagerOnline>(pMain, "GameStatsScreen", "HomeBtn");
            Screen<BoxInformationPage>(pOtherSub, "BoxInformationPage", "CrossBtn");

            // Turns every template of all three managers into a prefab, whichever mode built them.
            foreach (ScreenManager lManager in new[] { pMain, pSub, pOtherSub })
                foreach (GameObject lTemplate in lManager._Screens)
                    UnityStandIn.Player.MakePrefab(lTemplate);
        }

        /// <summary>The coins that fly to the balance after a purchase.</summary>
        private static Transform CoinEffect()
        {
            GameObject lRoot = new GameObject("CoinEffect");
            // Five children named "Coin", each with its own RandomSZpeed.
            for (int i = 0; i < 5; i++)
                ((GameObject)Element(lRoot, "Coin", typeof(GameObject))).AddComponent<RandomSZpeed>();
            UnityStandIn.Player.MakePrefab(lRoot);
            return lRoot.transform;
        }

        /// <summary>A pop-up prefab with its message.</summary>
        private static Transform PopUp<T>(string pName, string pMessage) where T : GUIItemsManager
        {
            GameObject lRoot = new GameObject(pName);
            T lPopUp = lRoot.AddComponent<T>();
            // "#1" gives a single text element, so index 0 below is the one that receives the
            // message.
            Screens.Build(lPopUp, "_PopUp#1", "_PopUpText#1", "Result");
            ((GUIText[])Get(lPopUp, "_PopUpText"))[0].text = pMessage;
            UnityStandIn.Player.MakePrefab(lRoot);
            return lRoot.transform;
        }
    }
}
