/*
 * Drives the online free build through real launches, taps and timed waits, then checks what the
 * screens show against the shared online data and bet managers. The first test compares each
 * track's mm:ss label and its height on screen with the race times, the second follows a bet
 * through the countdown until the race is settled and saved, and the third checks a back button on
 * the race form.
 */
using System.Linq;
using GameStart;
using TorlaDex.Extension;
using UnityEngine;
using Xunit;

public class OnlineTests
{
    [Fact]
    public void TrackSelectionShowsEachTracksTimeToItsRaceSoonestFirst()
    {
        Launch.Game(Launch.NewDataFolder(), 1, eEXTERNAL_Build_Type.Free, true);
        // A first launch shows the online daily bonus first.
        Host.Wait(2f);
        Launch.Tap("HomeBtn");
        // The tracks move to their places at one unit a second, also after a race time restarts.
        Host.Wait(1f);
        // A time above 718 s (12 * 60 - 2) points to a race time that restarted within the last
        // two seconds, so the test gives those tracks two more seconds to reach their places.
        if (HorseDataOnlineManager.instance._Time.Max() > 12 * 60 - 2)
            Host.Wait(2f);
        TrackSelectionScreenManagerOnline lTracks = Launch.Screen<TrackSelectionScreenManagerOnline>("TrackSelectionScreen");
        float[] lTimes = HorseDataOnlineManager.instance._Time;
        for (int i = 0; i < 4; i++)
            Assert.Equal(((int)lTimes[i] / 60).ToString("00") + ":" + ((int)lTimes[i] % 60).ToString("00"), lTracks._TrackTime[i].text);
        // The track indices are listed from the highest on screen down, so the track drawn first
        // comes first.
        int[] lShown = Enumerable.Range(0, 4).OrderByDescending(i => lTracks._Track[i].position.y).ToArray();
        Assert.Equal(Enumerable.Range(0, 4).OrderBy(i => (int)lTimes[i]).ToArray(), lShown);
    }

    [Fact]
    public void ABetOnATimetabledRaceIsSettledWhenTheTrackTimeRunsOut()
    {
        Launch.Game(Launch.NewDataFolder(), 1, eEXTERNAL_Build_Type.Free, true, 4);
        Host.Wait(2f);
        Launch.Tap("HomeBtn");
        // Last() of the ascending order is the track with the most time left, and + 1 turns its
        // 0-based index into a name from Track1 to Track4.
        int lTrack = Enumerable.Range(0, 4).OrderBy(i => HorseDataOnlineManager.instance._Time[i]).Last() + 1;
        // PrevBetBtn on the first bet type keeps it.
        Launch.Tap("Track" + lTrack, "Horse3Bg", "Race", "PrevBetBtn", "Price1Bg", "BetBtn", "Race", "HOME");
        Assert.NotNull(Launch.Screen<MainMenuScreenManagerOnline>("MainMenu"));
        PlayerBet lBet = BetManager.instance._PlayerBets.Single();

        bool lNotice = false;
        // The loop waits up to 400 one-second steps and stops as soon as the game over screen
        // appears. Any step that finds the 10-second start notice sets lNotice.
        for (int s = 0; s < 400 && Launch.Screen<GameOverScreenManagerOnline>("GameOverScreen") == null; s++)
        {
            Host.Wait(1f);
            lNotice |= Launch.Screen<OnlineRaceStartInformation>("OnlineGame10SecStartInformation") != null;
        }
        Assert.True(lNotice);
        Assert.NotNull(Launch.Screen<GameOverScreenManagerOnline>("GameOverScreen"));
        int[] lOrder = HorsePositionManager.instance._AiPosition;
        // The finishing order must hold each horse number from 1 to 8 exactly once.
        Assert.Equal(Enumerable.Range(1, 8), lOrder.OrderBy(n => n));
        Assert.Equal(lOrder[0] == 3, lBet._Won > 0);
        // A lost bet records a loss of 10, the Price1Bg stake (WinOnEveryHorse's eight such bets
        // total 80).
        Assert.Equal(lOrder[0] == 3 ? 0 : 10, lBet._Loss);
        // The bet file holds the one bet once a race.
        JSONObject lSaved = new JSONObject(CEditorFileHandler.GetFileData("HorseBets", "HorseBets")).GetField("HorseBets");
        Assert.Equal(1, lSaved.list[0].GetField("HorsePosition").Count);
        Assert.Empty(Host.NewErrors());
    }

    [Fact]
    public void BackOnTheDetailsOfARaceFormHorseGoesBackToTheRaceForm()
    {
        Launch.Game(Launch.NewDataFolder(), 1, eEXTERNAL_Build_Type.Free, true);
        Host.Wait(2f);
        // Info3 opens horse 3's details from track 2's race form, and BackBtn must lead back to
        // that form.
        Launch.Tap("HomeBtn", "Track2", "Info3", "BackBtn");
        Assert.NotNull(Launch.Screen<DailyRaceFormScreenManagerOnline>("DailyRaceForm"));
    }
}
