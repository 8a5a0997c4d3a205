/*
 * Drives the main menu's side screens (store, daily gift, settings, help, credits, profile, active
 * bets, achievements and the back button) by tapping named objects. It checks balances,
 * PlayerPrefs, screens and the platform requests printed to Launch.Output as "[platform]" lines.
 * Tests that reuse a folder relaunch on it to check what the first launch saved. Purchases add
 * coins only while PaidPlatform is installed.
 */
using System;
using System.Globalization;
using GameStart;
using UnityEngine;
using UnityStandIn;
using Xunit;

public class MenuTests
{
    [Fact]
    public void StorePurchasesAnsweredUnpaidLeaveTheBalance()
    {
        Launch.Game(Launch.NewDataFolder());
        // Two packs, a video and ad removal are all requested, but none of them is paid.
        Launch.Tap("AddCoin", "Pack1", "Pack6", "WatchVideo", "RemoveAds");
        Assert.Equal(1000, DataHandler.instance._BankBalance);
        Assert.Contains("[platform] InAppConsumable 6", Launch.Output.ToString());
        Assert.Contains("[platform] Show_Video_Ads", Launch.Output.ToString());
        // Ad removal was not granted, since the purchase was never paid.
        Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
        Launch.Tap("BackBtn");
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
    }

    [Fact]
    public void APaidPackAddsItsCoins()
    {
        Launch.Game(Launch.NewDataFolder());
        // Installs a platform that pays. The finally puts the unpaid one back, so a failed tap
        // cannot leave later tests paying.
        PaidPlatform.Install(true);
        try
        {
            Launch.Tap("AddCoin", "Pack2", "WatchVideo");
        }
        finally
        {
            PaidPlatform.Install(false);
        }
        // Pack2 adds 2500 and the video adds 100.
        Assert.Equal(1000 + 2500 + 100, DataHandler.instance._BankBalance);
        // Three more seconds run before the check that nothing logged an error.
        Host.Wait(3f);
        Assert.Empty(Host.NewErrors());
    }

    [Fact]
    public void ADayAfterTheLastClaimTheGiftGivesTheDailyBonus()
    {
        string lFolder = Launch.NewDataFolder();
        Launch.Game(lFolder);
        // On the first launch no gift is offered.
        Assert.False(Host.Tap("Gift"));
        // Moving the stored play date three days back, written in the invariant culture, makes the
        // next launch due a bonus.
        PlayerPrefs.SetString("PlayDate", Convert.ToString(DateTime.Now.AddDays(-3), CultureInfo.InvariantCulture));
        Player.Quit();

        // The play date reads back the same on a device whose locale changed since.
        CultureInfo lCulture = CultureInfo.CurrentCulture;
        // en-GB writes dates day first, unlike the invariant culture's month first. Parsing with
        // the current culture would therefore misread the stored date.
        CultureInfo.CurrentCulture = new CultureInfo("en-GB");
        try
        {
            Launch.Game(lFolder);
        }
        finally
        {
            // Restoring the culture keeps later tests on the original one.
            CultureInfo.CurrentCulture = lCulture;
        }
        Launch.Tap("Gift");
        Assert.Contains("[platform] notification 1", Launch.Output.ToString());
        Assert.NotNull(Launch.Screen<DailyBonusScreenManager>("DailyBonusScreen"));
        Launch.Tap("Collect");
        // Collect adds the 30 bonus to the 1000.
        Assert.Equal(1030, DataHandler.instance._BankBalance);
        // Once the gift is claimed, it is no longer offered.
        Assert.False(Host.Tap("Gift"));
    }

    [Fact]
    public void SettingsOpenThePrivacyPolicyAndTheAlphonsoBuildHasTheMicrophoneOptOut()
    {
        Launch.Game(Launch.NewDataFolder());
        Launch.Tap("Settings", "PrivacyPolicy", "on", "Google Sign");
        Assert.Contains("open URL: https://", Launch.Output.ToString());
        Assert.Contains("[platform] SignIn", Launch.Output.ToString());
        // The Free build's settings screen has no microphone opt-out.
        Assert.False(Host.Tap("OptOutOn"));
        Launch.Tap("BackBtn");
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));

        Launch.Game(Launch.NewDataFolder(), 1, eEXTERNAL_Build_Type.FreeWithAlphonso);
        Launch.Tap("Settings");
        // The FreeWithAlphonso build opens a different settings object.
        Assert.NotNull(Launch.Screen<SettingsScreenManager>("SettingScreenForAndroidAlphanso"));
        Launch.Tap("OptOutOn");
        Assert.True(ExternalInterfaceHandler.Instance.IsMicOn);
        // Once the microphone is on, only the off button can be tapped.
        Assert.False(Host.Tap("OptOutOn"));
        Launch.Tap("OptOutOff");
        Assert.False(ExternalInterfaceHandler.Instance.IsMicOn);
    }

    [Fact]
    public void HelpClosesWithTheDeviceBack()
    {
        Launch.Game(Launch.NewDataFolder());
        Launch.Tap("Help");
        Assert.NotNull(Launch.Screen<InformationPage>("InformationPage"));
        // The device back button, not an on-screen button, closes help.
        Host.Back();
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
        Assert.Null(Launch.Screen<HelpSCreenManager>("HelpScreen"));
    }

    [Fact]
    public void CreditsScrollAndCycleColoursUntilClosed()
    {
        Launch.Game(Launch.NewDataFolder());
        Launch.Tap("Credit Page");
        Transform lCredits = GameObject.Find("Credits").transform;
        GUITexture lColour = GameObject.Find("ColourCycle").GetComponent<GUITexture>();
        float lStart = lCredits.position.y;
        // Three seconds of scrolling move the credits up.
        Host.Wait(3f);
        Assert.True(lCredits.position.y > lStart);
        Color lBefore = lColour.color;
        // The colour changes within a fifth of a second.
        Host.Wait(0.2f);
        Assert.NotEqual(lBefore, lColour.color);
        Launch.Tap("BackBtn");
        // Leaving clears the credit page's effect flag.
        Assert.False(CreditPagePack.InputHandlerHomeRunDerby.instance._CreditPageEffect);
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
    }

    [Fact]
    public void ProfileShowsTheRacesRunBefore()
    {
        string lFolder = Launch.NewDataFolder();
        Launch.Game(lFolder);
        Launch.Tap("Track2", "Horse1Bg", "Race", "Price2Bg", "BetBtn");
        Launch.Race();
        // Relaunching on the same folder with another seed leaves the profile only what the first
        // launch saved.
        Launch.Game(lFolder, 2);
        Launch.Tap("PlayerBtn");
        HistoryDetailsManager lHistory = Launch.Screen<HistoryDetailsManager>("HistoryDetailsScreen");
        // TestFields.Get reads the screen's private GUIText fields. Row 0 is the earlier race, on
        // track 2 with a stake of 50.
        Assert.Equal("2", ((GUIText[])TestFields.Get(lHistory, "_TrackNo"))[0].text);
        Assert.Equal("50", ((GUIText[])TestFields.Get(lHistory, "_AmountBet"))[0].text);
        PlayerDetailsScreenManager lStats = Launch.Screen<PlayerDetailsScreenManager>("PlayerDetals");
        Assert.Equal("1", ((GUIText)TestFields.Get(lStats, "_TotalRaceCount")).text);
        Launch.Tap("BackBtn");
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
    }

    [Fact]
    public void ActiveBetsOpenTheirStats()
    {
        Launch.Game(Launch.NewDataFolder());
        Launch.Tap("ActiveBets", "Details2Btn");
        Assert.NotNull(Launch.Screen<GameStatsManagerOnline>("GameStatsScreen"));
        Launch.Tap("HomeBtn");
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
        Launch.Tap("ActiveBets", "BackBtn");
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
    }

    [Fact]
    public void ASuperfectaRaceSendsItsAchievementAndTheScore()
    {
        Launch.Game(Launch.NewDataFolder());
        // Achei and LeatherBoard open the achievement and score views. The rest places a
        // SUPERFECTA of 10 and starts the race with a bare tap.
        Launch.Tap("Achei", "LeatherBoard", "Track1", "Horse1Bg", "Race", "7Mode", "Price1Bg", "BetBtn", "Race");
        // The output is read right after Race is tapped, with no waiting.
        string lOutput = Launch.Output.ToString();
        Assert.Contains("[platform] Show_Achievement", lOutput);
        Assert.Contains("[platform] Show_Score", lOutput);
        Assert.Contains("[platform] Send_Achievement 2", lOutput);
        Assert.Contains("[platform] Send_Score", lOutput);
        // The unlocked achievement is also kept in PlayerPrefs.
        Assert.Equal(1, PlayerPrefs.GetInt("Achievement 2"));
    }

    [Fact]
    public void WinsUnlockTheirAchievementsOnce()
    {
        Launch.Game(Launch.NewDataFolder());
        // The stored win count starts at 24.
        PlayerPrefs.SetInt("Total Won", 24);
        AchievementHandler.mi_Instance.WinCount();
        AchievementHandler.mi_Instance.WinCount();
        string lOutput = Launch.Output.ToString();
        // The second WinCount call must not resend an achievement already sent.
        Assert.Single(lOutput.Split('\n'), l => l.Trim() == "[platform] Send_Achievement 1");
        Assert.Single(lOutput.Split('\n'), l => l.Trim() == "[platform] Send_Achievement 4");
        Assert.DoesNotContain("Send_Achievement 8", lOutput);
    }

    [Fact]
    public void BackOnTheMainMenuQuitsAndItsBackButtonRestartsTheGame()
    {
        Launch.Game(Launch.NewDataFolder());
        // On the main menu, the on-screen BackBtn restarts the game rather than quitting.
        Launch.Tap("BackBtn");
        Host.Wait(4f);
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
        // There are two InitExternalSDK lines: one from the first launch and one from the restart.
        Assert.Equal(2, Launch.Output.ToString().Split("[platform] InitExternalSDK").Length - 1);
        // The first game scene's objects left no event handlers behind: a race runs clean.
        Launch.Tap("Track1", "Horse1Bg", "Race", "Price1Bg", "BetBtn");
        Launch.Race();
        // Only the errors expected on a new data folder are allowed.
        Assert.All(Host.NewErrors(), e => Assert.StartsWith("HorseDataOnlineManager.OnApplicationPause", e));
        Launch.Tap("HomeBtn");
        Host.Wait(1f);
        // The device back button on the main menu asks the platform to quit and the player to
        // stop.
        Host.Back();
        Assert.Contains("[platform] ApplicationQuit", Launch.Output.ToString());
        Assert.True(Player.QuitRequested);
    }
}
