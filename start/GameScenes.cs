// The start's stand-in for the game's Unity scenes: scene 0 is the loader, and the game scene
// (registered under 1 and 2, the indices the loaders load) holds the managers, the eight horses on
// a closed waypoint track with a finish-line trigger, and the screen templates of the three screen
// managers. Art and sound are blank; the data only the inspector held (horses, bet types, stakes)
// is plain and made up.
using System;
using System.Collections.Generic;
using TestingHorseNewData;
using UnityEngine;
using UnityStandIn;
using static GameStart.Inspector;
using static GameStart.Screens;

namespace GameStart
{
    /// <summary>
    /// Fills the game's scenes through Player.RegisterScene. Each builder runs when its scene index
    /// is loaded and puts every object, component and inspector value straight into the scene.
    /// </summary>
    public static class GameScenes
    {
        /// <summary>
        /// Sizes every per-horse array below. In the loader it also sets the stride into the horse
        /// list, so track t takes horses t * 8 to t * 8 + 7.
        /// </summary>
        public const int HorseCount = 8;
        /// <summary>
        /// The waypoints sit 2π / 32 radians apart (11.25 degrees). The last index, 31, goes to
        /// each horse as _MaxHorseWavePointPosition.
        /// </summary>
        public const int WaypointCount = 32;
        /// <summary>The inner lane's radius. AIPathHandler lays gate n (n - 1) lane widths of 5
        /// outwards and makes it 0.718 / 125 faster a gate (AIPathHandler.cs:247), which makes up
        /// for the longer outer lanes on this radius.</summary>
        public const float TrackRadius = 5f * 125f / 0.718f;
        /// <summary>
        /// Length of each per-race speed table: _AISpeedNew, the test horses' _Speed arrays and
        /// lists, and _HorseGameNewTestData._Speed.
        /// </summary>
        private const int SpeedSteps = 80;

        /// <summary>Minutes between two races of a track in the online mode (the timetable's
        /// _RaceStartInterval).</summary>
        public static int RaceInterval = 12;

        /// <summary>
        /// Indices 1 and 2 both build the same game scene, so either index a loader asks for yields
        /// identical managers and screens.
        /// </summary>
        public static void Register()
        {
            Player.RegisterScene(0, BuildLoader);
            Player.RegisterScene(1, BuildGame);
            Player.RegisterScene(2, BuildGame);
        }

        /// <summary>The loader: it moves on to the game scene by itself. The timetable object of the
        /// online races lives here, kept across loads; the main menu's back button destroys it
        /// before it loads this scene again.</summary>
        private static void BuildLoader()
        {
            Object("Loading").AddComponent<LoadingScene>();
            HorseDataOnlineManager lTimetable = Add<HorseDataOnlineManager>("HorseDataOnlineManager");
            // Track t reads entries t * 8 to t * 8 + 7 of this list, so it must hold at least 32
            // horses. For example, track 2 takes entries 16 to 23.
            List<HorseAtrributes> lHorses = HorseData.Horses();
            // The four tracks get _RaceId 1 to 4 and _NoOfPlayers 20, 27, 34 and 41. Each track
            // has one HorseSelected per horse.
            lTimetable._TrackData = Array(4, t => new TrackData
            {
                _RaceId = t + 1,
                _NoOfPlayers = 20 + 7 * t,
                _HorseSelected = Array(HorseCount, i => HorseData.Selected(lHorses[t * HorseCount + i]))
            });
            lTimetable.currentTimeInMin = new int[1];
            // Each of these per-track int arrays is set by field name to a fresh array of four
            // zeros, one slot per track.
            foreach (string lField in new[] { "GameStartTimeInMin", "_GameStartTimeInterval", "_TimeMin", "_TimeSec", "_TimeSorted", "_TimeOnDevice", "_TrackPosition" })
                Set(lTimetable, lField, new int[4]);
            lTimetable._Time = new float[4];
            // The current value of RaceInterval is copied into the timetable when the loader is
            // built. A later change to the static does not reach a timetable that already exists.
            Set(lTimetable, "_RaceStartInterval", RaceInterval);
        }

        /// <summary>
        /// With no parent the object stays at the scene root. With a parent, it is created at the
        /// world origin and then attached.
        /// </summary>
        private static GameObject Object(string pName, Transform pParent = null)
        {
            GameObject lObject = new GameObject(pName);
            if (pParent != null)
                lObject.transform.parent = pParent;
            return lObject;
        }

        /// <summary>
        /// Every manager in the scene is made this way: a new root object with that name, carrying
        /// one T component.
        /// </summary>
        private static T Add<T>(string pName) where T : Component
        {
            return Defaults(Object(pName).AddComponent<T>());
        }

        /// <summary>
        /// Gives ChangeHorseTexture and ChangeTrackAccordingToMode an object whose Renderer they
        /// can give another material.
        /// </summary>
        private static GameObject WithRenderer(string pName)
        {
            GameObject lObject = Object(pName);
            lObject.AddComponent<Renderer>();
            return lObject;
        }

        /// <summary>
        /// A sound prefab carries an AudioSource and a GllopSoundManager. SoundHandler gets its
        /// transform to copy from.
        /// </summary>
        private static Transform SoundPrefab(string pName)
        {
            GameObject lSound = Object(pName);
            lSound.AddComponent<AudioSource>();
            lSound.AddComponent<GllopSoundManager>();
            Player.MakePrefab(lSound);
            return lSound.transform;
        }

        /// <summary>
        /// The names run from 1, so Materials("Horse", 8) gives Horse1 to Horse8.
        /// </summary>
        private static Material[] Materials(string pName, int pCount)
        {
            return Array(pCount, i => new Material { name = pName + (i + 1) });
        }

        /// <summary>
        /// The screen managers and game managers come first. Which screen set is built depends on
        /// OnlineGameHandler._eGameStateMode, read once at this point.
        /// </summary>
        private static void BuildGame()
        {
            // Only the main manager gets a _FirstScreen. The others keep a null one, which
            // LoadScreen ignores, so they stay empty until something asks them for a screen.
            ScreenManager lMain = Add<ScreenManager>("MainScreenManager");
            ScreenManager lSub = Add<ScreenManager>("SubScreenManager");
            ScreenManager lOtherSub = Add<ScreenManager>("OtherSubScreenManager");
            Add<ScreenManager>("DUmmyScreen");
            // Both the offline and the online screen sets make a "MainMenu" template on the main
            // manager, so this exact name resolves in either mode.
            lMain._FirstScreen = "MainMenu";

            GameHandler lGame = Add<GameHandler>("GameHandler");
            lGame.gameObject.AddComponent<EventManager>();
            lGame._MainScreenManager = lMain;
            lGame._SubScreen = lSub;
            lGame._OtherSubScreen = lOtherSub;
            lGame._PathCamera = Object("PathCamera");
            lGame._TextCamera = Object("TextCamera");
            lGame._RendererTextureCamera = Object("RendererTextureCamera");

            DataHandler lData = Add<DataHandler>("DataHandler");
            // Six stakes, as many as the bet screen's six _PriceValueText elements and Price1Bg to
            // Price6Bg.
            lData._BettingCost = new[] { 10, 50, 100, 250, 500, 0 };

            HorseManager lHorses = Add<HorseManager>("HorseManager");
            lHorses._Horses = HorseData.Horses();

            BetManager lBets = Add<BetManager>("BetManager");
            string[] lBetNames = { "WIN", "PLACE", "SHOW", "QUINELLA", "EXACTA", "TRIFECTA", "SUPERFECTA" };
            int[] lBetHorses = { 1, 1, 1, 2, 2, 3, 4 };
            // Names and horse counts are paired by index. For example, i = 4 gives EXACTA with 2
            // horses and i = 6 gives SUPERFECTA with 4. The seven types match the bet screen's
            // seven _EnableButton elements.
            lBets._TotalBetsType = List(7, i => new BetType { _BetName = lBetNames[i], _NoOfHorse = lBetHorses[i] });

            Object("GameBGSound").AddComponent<AudioSource>();
            SoundHandler lSound = Add<SoundHandler>("SoundHandler");
            // Three clips, one for each countdown screen from 3CountDown to 1CountDown. All three
            // slots are empty.
            lSound._CountDown = new AudioClip[3];
            lSound._GaloopPrefab = SoundPrefab("GallopSound");
            lSound._IdleSoundPrefab = SoundPrefab("IdleSound");

            Add<AchievementHandler>("AchievementHandler");
            Add<DailyBonusHandler>("DailyBonusHandler");
            Add<PlayerDetailsManager>("PlayerDetailsManager");
            Add<QualityHandler>("QualityHandler");
            Add<InputHandler>("InputHandler");
            // This Awake override sets only InputHandlerHomeRunDerby.instance and does not call
            // the base. InputHandler.instance therefore stays on the "InputHandler" object added
            // above.
            Add<CreditPagePack.InputHandlerHomeRunDerby>("CreditInputHandler");

            ChangeHorseTexture lHorseTexture = Add<ChangeHorseTexture>("ChangeHorseTexture");
            lHorseTexture._Horse = WithRenderer("MenuHorse");
            lHorseTexture._Jocky = WithRenderer("MenuJockey");
            // Eight horse and eight jockey materials, one of each per horse.
            lHorseTexture._HoreseMaterils = Materials("Horse", 8);
            lHorseTexture._JockyMaterils = Materials("Jockey", 8);

            ChangeTrackAccordingToMode lTrack = Add<ChangeTrackAccordingToMode>("ChangeTrackAccordingToMode");
            lTrack._Track = WithRenderer("Track");
            lTrack._Grass = WithRenderer("Grass");
            lTrack._SkyBox = WithRenderer("SkyBox");
            // Track, grass and sky box each get four materials, and there are four stadium
            // prefabs, one for each of the four tracks.
            lTrack._TrackMaterials = Materials("Track", 4);
            lTrack._GrassMaterial = Materials("Grass", 4);
            lTrack._SkyBoxMaterial = Materials("SkyBox", 4);
            lTrack._Stadium = Array(4, i =>
            {
                GameObject lStadium = Object("Stadium" + (i + 1));
                Player.MakePrefab(lStadium);
                return lStadium.transform;
            });
            lTrack._StadiumPre = null;

            Add<PopUphandler>("PopUpManager");
            Add<PlayerHistoryManager>("PlayerHistoryManager");
            Add<PlayerDataHandler>("PlayerDataHandler")._PlayerDataHandlerDetails = List(10, i => new PlayerDataHandlerDetails());
            Add<DataTestHandler>("DataTestHandler")._HorseManager = lHorses;
            // Twenty history entries, each with its own empty result list.
            Add<LiveBetManagerOffline>("LiveBetManagerOffline")._BetHistory =
                List(20, i => Defaults(new LiveBetManagerOffline.BetHistory { _GamePositionResult = new List<int>() }));

            HorsePositionManager lPositions = Add<HorsePositionManager>("HorsePositionManager");
            lPositions._AiPosition = new int[HorseCount];
            // Position and actual names are the horse numbers as text, "1" to "8".
            lPositions._AiPositionName = Array(HorseCount, i => (i + 1).ToString());
            lPositions._AIActualName = Array(HorseCount, i => (i + 1).ToString());

            Add<HorseHistoryManager>("HorseHistoryManager");
            Add<TimeHandler>("TimeHandler");
            Add<LevelManager>("LevelManager")._GameStateMode = LevelManager.GameStateMode.Second;
            Add<HorsePositionHandler>("HorsePositionHandler");

            Probability lProbability = Add<Probability>("Probability");
            AIHandler lAI = Add<AIHandler>("AIHandler");
            AIDataRandomHandler lAIRandom = Add<AIDataRandomHandler>("AIDataRandomHandler");
            // The probability, AI and random-data managers hold references to each other. Each
            // AIData gets a ten-entry _AISpeed table and an 80-entry _AISpeedNew table.
            lProbability._AIDetails = Array(HorseCount, i => Defaults(new Probability.AIDetails()));
            lProbability.stringToEdit = new string[HorseCount];
            lProbability._AIHandler = lAI;
            lAI._AIData = Array(HorseCount, i => Defaults(new AIData { _AISpeed = new float[10], _AISpeedNew = new float[SpeedSteps] }));
            lAI._AIDataRandomHandler = lAIRandom;
            lAIRandom._AIRandomData = Array(HorseCount, i => Defaults(new AIRandomData { _AISpeed = new float[10] }));
            lAIRandom._TotalDistance = new float[HorseCount];
            lAIRandom._TotalArrangeDistance = new float[HorseCount];
            lAIRandom._AIHandler = lAI;

            TestHorseGameResultTest lOdds = Add<TestHorseGameResultTest>("TestHorseGameResultTest");
            lOdds._HorseOds = Array(HorseCount, i => "1");
            lOdds._Mul = "10";
            lOdds._Result = Object("TestResult");

            RaceResultHandlerTest lResults = Add<RaceResultHandlerTest>("RaceResultHandlerTest");
            // Every test horse gets an 80-step speed table. The four segments all use the same 50
            // to 60 speed range.
            lResults._HorseDetails = Array(HorseCount, i => new TestingHorseNewData.Horse { _Speed = new int[SpeedSteps] });
            DataHandlerTest lSpeeds = Add<DataHandlerTest>("DataHandlerTest");
            lSpeeds._HorseDetails = List(HorseCount, i => new HorseDetails
            {
                _Speed = List(SpeedSteps, k => new TestingHorseNewData.HorseSpeed()),
                _CopySpeed = new List<TestingHorseNewData.HorseSpeed>(),
                _SelectedSpeed = new List<TestingHorseNewData.HorseSpeed>()
            });
            lSpeeds._Segment = Array(4, i => new Segment { _MinSpeed = 50, _MaxSpeed = 60 });

            HorseGameNewDataForTesting lRaceSpeeds = Add<HorseGameNewDataForTesting>("HorseGameNewDataForTesting");
            lRaceSpeeds._HorseGameNewTestData = Array(HorseCount, i => new HorseGameNewTestData { _Speed = new float[SpeedSteps] });
            lRaceSpeeds._AIHandler = lAI;
            lRaceSpeeds._GameStartEnableObject = Object("RaceEnable");
            lRaceSpeeds._GameStartDisableObject = Object("RaceDisable");

            // The horses' parent transform from Race becomes GameHandler._Horse.
            lGame._Horse = Race(lAI, lAIRandom);
            // The offline branch returns here and skips all the online setup below.
            if (OnlineGameHandler._eGameStateMode == OnlineGameHandler.GameStateMode.Offline)
            {
                GameScreens.Build(lMain, lSub, lOtherSub);
                return;
            }
            // Online: the horses come from the timetable's track data, the race speeds are set in
            // advance (the online countdown makes none), and the online balance is filled.
            lData._OnlineBankBalance = 1000;
            // _ShortSex is copied from _Horses[i], so the horse list needs at least eight entries
            // in online mode too.
            lHorses._SelectedHorse = List(HorseCount, i => Defaults(new HorseAtrributes { _PreviousResult = new int[5], _ShortSex = lHorses._Horses[i]._ShortSex }));
            lHorses._TrackData = new TrackData[4];
            lHorses._HorseSelected = new HorseSelected[HorseCount];
            foreach (Probability.AIDetails lDetails in lProbability._AIDetails)
                lDetails._Ods = 4f;
            foreach (AIData lAIData in lAI._AIData)
                lAIData._AISpeedNew = Array(SpeedSteps, k => (float)UnityEngine.Random.Range(50, 62));
            Add<DaillyBonusHandler>("DaillyBonusHandler");
            GameScreens.BuildOnline(lMain, lSub, lOtherSub);
        }

        /// <summary>The track: waypoints on a circle, each facing along the course so that the
        /// lanes run side by side, the eight horses at the start, and the finish line half way
        /// round, across the lanes, with the result pop-up.</summary>
        private static Transform Race(AIHandler pAI, AIDataRandomHandler pAIRandom)
        {
            // The parent of the waypoints WP00 to WP31; the two-digit format keeps the names in
            // order.
            Transform lTrack = Object("Waypoints").transform;
            Transform[] lWaypoints = Array(WaypointCount, k =>
            {
                // Angle t runs counterclockwise in the XZ plane. With TrackRadius about 870.5, k =
                // 0 sits at (870.5, 0, 0) facing (0, 0, 1), and k = 8 at (0, 0, 870.5) facing (-1,
                // 0, 0).
                double t = 2 * Math.PI * k / WaypointCount;
                Transform lPoint = Object("WP" + k.ToString("00"), lTrack).transform;
                lPoint.position = new Vector3((float)(TrackRadius * Math.Cos(t)), 0f, (float)(TrackRadius * Math.Sin(t)));
                lPoint.forward = new Vector3((float)-Math.Sin(t), 0f, (float)Math.Cos(t));
                return lPoint;
            });

            Transform lHorses = Object("Horses").transform;
            for (int n = 1; n <= HorseCount; n++)
            {
                GameObject lHorse = Object(n + "AI", lHorses);
                // Waypoint 0 faces +Z, so its right vector is +X and lanes run outwards from the
                // centre. Horse 1 starts at x = 870.5 and horse 8 at x = 905.5.
                lHorse.transform.position = lWaypoints[0].position + 5f * (n - 1) * lWaypoints[0].right;
                Transform lRotation = Object("Rot", lHorse.transform).transform;
                GameObject lParticles = Object("Particles", lHorse.transform);
                lParticles.SetActive(false);
                GameObject lBody = Object("Body", lHorse.transform);
                // Body was created at the world origin, and attaching it to the horse keeps that
                // world position. This line moves it onto the horse.
                lBody.transform.position = lHorse.transform.position;
                lBody.AddComponent<SphereCollider>().radius = 1f;
                // Unity sends trigger events only when one of the two colliders has a Rigidbody.
                // This body is what reaches the finish line's trigger.
                lBody.AddComponent<Rigidbody>();

                AIPathHandler lPath = Defaults(lHorse.AddComponent<AIPathHandler>());
                lPath._AIHandler = pAI;
                lPath._AIDataRandomHandler = pAIRandom;
                lPath._RotationObject = lRotation;
                // _AIvalue and _Name count horses from 1, while _HorseNumber counts from 0.
                lPath._AIvalue = n;
                lPath._Name = n.ToString();
                lPath._TimeIntervalForChangeSpeed = 1f;
                Set(lPath, "_WavePoint", lWaypoints);
                Set(lPath, "_MaxHorseWavePointPosition", WaypointCount - 1);
                Set(lPath, "_Particles", lParticles);
                Set(lPath, "_HorseNumber", n - 1);
            }

            // One gate on each side; only the left gate plays the gate sound.
            foreach (StartGateAnimation.GateType lSide in new[] { StartGateAnimation.GateType.Left, StartGateAnimation.GateType.Right })
            {
                StartGateAnimation lGate = Defaults(Object("StartGate" + lSide).AddComponent<StartGateAnimation>());
                lGate._GateType = lSide;
                lGate._GameStartGateSound = lSide == StartGateAnimation.GateType.Left;
            }

            GameObject lPopUpTemplate = Object("WonPopUp");
            // The in-race pop-up has no _PopUp or _PopUpText elements, only a Result item.
            Build(Defaults(lPopUpTemplate.AddComponent<PopUpDuringGamePlay>()), "_PopUp#0", "_PopUpText#0", "Result");
            Player.MakePrefab(lPopUpTemplate);

            GameObject lFinish = Object("FinishLine");
            // Waypoint 16 lies at (-870.5, 0, 0) facing -Z, so its lanes reach out to x = -905.5.
            // The 70-unit box centred at -885.5 spans x = -920.5 to -850.5, covering every lane.
            lFinish.transform.position = new Vector3(-TrackRadius - 15f, 0f, 0f);
            BoxCollider lLine = lFinish.AddComponent<BoxCollider>();
            lLine.size = new Vector3(70f, 10f, 4f);
            lLine.isTrigger = true;
            CollisionTest lFinishTest = Defaults(lFinish.AddComponent<CollisionTest>());
            lFinishTest._GameState = CollisionTest.GameState.Finish;
            lFinishTest._WonPopUp = lPopUpTemplate.transform;
            return lHorses;
        }
    }
}
