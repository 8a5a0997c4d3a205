/*
 * Drives the horse-race game through its betting screens by tapping named objects, then checks the
 * screens, bet list, box multiplier and bank balance against the numbers each action should give.
 * Every test begins with Launch.Game on a new data folder, so each starts from 1000 coins and no
 * bets, and the tap sequences depend on that start. Track picks a track, HorseNBg and Race fill a
 * slot, PriceNBg adds to the stake and BetBtn places the bet. Text, imported statically from
 * TestFields, reads a screen's text field by name.
 */
using System.Collections.Generic;
using System.Linq;
using GameStart;
using UnityEngine;
using Xunit;
using static TestFields;

public class BetTests
{
    [Fact]
    public void RaceFormDetailsShowTheTappedHorseAndPageOn()
    {
        Launch.Game(Launch.NewDataFolder());
        // Info3 opens the details of the third horse in _SelectedHorse, which is index 2. Next and
        // Prev then step by one, so two Prevs from index 3 land on index 1.
        Launch.Tap("Track1", "Info3");
        List<HorseAtrributes> lHorses = HorseManager.instance._SelectedHorse;
        Assert.Equal(lHorses[2]._Name, Text("HorseDetails", "_NameValue"));
        Launch.Tap("NextHorseBtn");
        Assert.Equal(lHorses[3]._Name, Text("HorseDetails", "_NameValue"));
        Launch.Tap("PrevHorseBtn", "PrevHorseBtn");
        Assert.Equal(lHorses[1]._Name, Text("HorseDetails", "_NameValue"));
        // BackBtn returns to the race form the details were opened from, not to the main menu.
        Launch.Tap("BackBtn");
        Assert.NotNull(Launch.Screen<DailyRaceFormScreenManager>("DailyRaceForm"));
    }

    [Fact]
    public void ExoticTypesTakeTheirHorsesAndTheBoxMultipliesTheStake()
    {
        Launch.Game(Launch.NewDataFolder());
        // Back from PLACE, the possible win is the WIN's again.
        Launch.Tap("Track1", "Horse1Bg", "Race", "Price1Bg");
        // This is read while the bet is still a WIN, so a stale PLACE figure after NextBetBtn and
        // PrevBetBtn would fail the comparison.
        string lWin = Text("BetScreen", "_PossibleWinText");
        Launch.Tap("NextBetBtn", "PrevBetBtn");
        Assert.Equal(lWin, Text("BetScreen", "_PossibleWinText"));
        // PrevBetBtn on the first type and NextBetBtn on the last keep their type.
        Launch.Tap("PrevBetBtn");
        Assert.Equal(1, BetManager._BetNo);
        // 7Mode jumps straight to the last type, SUPERFECTA, so NextBetBtn has nowhere further to
        // go.
        Launch.Tap("7Mode", "NextBetBtn");
        Assert.Equal(7, BetManager._BetNo);
        // ClearBtn empties the stake, so BetBtn has nothing to place and a PopUpManager is found
        // instead.
        Launch.Tap("ClearBtn", "BetBtn");
        Assert.NotNull(Object.FindObjectOfType<PopUpManager>());
        Launch.Tap("6Mode");
        // On a TRIFECTA, Change3Btn sends the third slot back to the race form to pick its horse.
        // The first two slots already hold horses 1 and 2, as the next assertion shows.
        Launch.Tap("Change3Btn");
        Assert.NotNull(Launch.Screen<DailyRaceFormScreenManager>("DailyRaceForm"));
        Launch.Tap("Horse5Bg", "Race", "Price1Bg");
        Assert.Equal(new[] { 1, 2, 5 }, HorseManager.instance._HorseNo.ToArray());
        // The box is on at this point, so the three horses multiply the stake by their 3 × 2 × 1 =
        // 6 orderings, shown as 10 * 6.
        Assert.Equal(6, DataHandler.instance._BoxMultipler);
        Assert.Equal("10 * 6", Text("BetScreen", "_SpentValueText"));
        Launch.Tap("TickBg");
        Assert.Equal(1, DataHandler.instance._BoxMultipler);
        // Only the unboxed stake is charged: 1000 − 10 = 990.
        Launch.Tap("BetBtn");
        PlayerBet lBet = BetManager.instance._PlayerBets.Single();
        Assert.Equal("TRIFECTA", lBet._BetType);
        Assert.False(lBet._BoxEnable);
        Assert.Equal(990, DataHandler.instance._BankBalance);
    }

    [Fact]
    public void AStakeAboveTheBalanceOpensNoMoreCoinsWhereAnUnpaidPackAddsNothing()
    {
        Launch.Game(Launch.NewDataFolder());
        // Price6Bg stakes the whole 1000, so the first bet empties the balance. The next bet's
        // Price1Bg then asks for 10 that isn't there.
        Launch.Tap("Track1", "Horse1Bg", "Race", "Price6Bg", "BetBtn", "BetBtn", "Price1Bg");
        Assert.Equal(0, DataHandler.instance._BankBalance);
        Assert.NotNull(Launch.Screen<NoMoreCoins>("NoMoreCoins"));
        // While NoMoreCoins is open, the bet screen beneath it takes no taps.
        Assert.False(Host.Tap("Price2Bg"));
        // Without PaidPlatform installed, the purchase is only printed as a request and adds
        // nothing.
        Launch.Tap("Pack1", "WatchAds");
        Assert.Equal(0, DataHandler.instance._BankBalance);
        Assert.Contains("[platform] InAppConsumable 1", Launch.Output.ToString());
        Launch.Tap("CloseBtn");
        Assert.Null(Launch.Screen<NoMoreCoins>("NoMoreCoins"));
        // Closing the popup re-enables input on the main screen manager.
        Assert.True(GameHandler.instance._MainScreenManager.InputEnabled);
    }

    [Fact]
    public void TheTwentyFirstBetIsRefused()
    {
        Launch.Game(Launch.NewDataFolder());
        // Twenty different bets: WIN and PLACE on each horse, SHOW on four.
        Launch.Tap("Track1", "Horse1Bg", "Race", "Price1Bg", "BetBtn");
        // Step i picks type 1 + i / 8 and horse 1 + i % 8. Steps 1–7 are WIN on horses 2–8, steps
        // 8–15 are PLACE on horses 1–8, and steps 16–19 are SHOW on horses 1–4.
        for (int i = 1; i < 20; i++)
        {
            // The new bet starts on the current type, which the _BetNo check relies on. Only the
            // switches at i = 8 and i = 16 tap a mode.
            Launch.Tap("BetBtn");
            if (BetManager._BetNo != 1 + i / 8)
                Launch.Tap((1 + i / 8) + "Mode");
            // Change1Btn sends slot 1 back to the race form to pick this step's horse.
            Launch.Tap("Change1Btn", "Horse" + (1 + i % 8) + "Bg", "Race", "Price1Bg", "BetBtn");
        }
        Assert.Equal(20, BetManager.instance._PlayerBets.Count);
        // The 21st bet is a SHOW on horse 8, which differs from all twenty, so the refusal comes
        // from the count and not from a duplicate.
        Launch.Tap("BetBtn", "Change1Btn", "Horse8Bg", "Race", "Price1Bg");
        Assert.NotNull(Launch.Screen<NoMoreBets>("NoMoreBets"));
        Launch.Tap("No");
        Assert.Null(Launch.Screen<NoMoreBets>("NoMoreBets"));
        // Twenty stakes of 10 cost 200, and the refused bet was charged nothing.
        Assert.Equal(800, DataHandler.instance._BankBalance);
    }

    [Fact]
    public void TheSlipDeletesAndRefundsABetAndHomeGivesTheRestBack()
    {
        Launch.Game(Launch.NewDataFolder());
        // Price2Bg makes the WIN 50 and the PLACE is 10, so together they cost 60.
        Launch.Tap("Track1", "Horse1Bg", "Race", "Price2Bg", "BetBtn", "BetBtn", "2Mode", "Price1Bg", "BetBtn");
        Assert.Equal(940, DataHandler.instance._BankBalance);
        // Bet1 is the first entry on the slip, the WIN, and deleting it refunds its 50.
        Launch.Tap("Bet1");
        Assert.Equal(990, DataHandler.instance._BankBalance);
        Assert.Equal("PLACE", BetManager.instance._PlayerBets.Single()._BetType);
        // HomeBtn abandons the remaining PLACE and refunds its 10.
        Launch.Tap("HomeBtn");
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
        Assert.Equal(1000, DataHandler.instance._BankBalance);
        Assert.Empty(BetManager.instance._PlayerBets);
    }

    [Fact]
    public void BetsOfSeveralTypesOnOneRaceAreEachSettledAndThePayoutComesOnce()
    {
        // Seed 5 fixes this launch's race. The assertions compare against whatever order it
        // produces rather than a fixed one.
        Launch.Game(Launch.NewDataFolder(), 5);
        Launch.Tap("Track3", "Horse1Bg", "Race", "Price1Bg", "BetBtn");
        Launch.Tap("BetBtn", "3Mode", "Change1Btn", "Horse2Bg", "Race", "Price1Bg", "BetBtn");
        // A QUINELLA takes two horses: slot 1 gets horse 3 and slot 2 gets horse 4.
        Launch.Tap("BetBtn", "4Mode", "Change1Btn", "Horse3Bg", "Race", "Change2Btn", "Horse4Bg", "Race", "Price1Bg", "BetBtn");
        Assert.Equal(970, DataHandler.instance._BankBalance);
        Launch.Race();

        int[] lOrder = HorsePositionManager.instance._AiPosition;
        List<PlayerBet> lBets = BetManager.instance._PlayerBets;
        // _AiPosition lists horse numbers from first place down. The WIN needs horse 1 first, the
        // SHOW needs horse 2 anywhere in the top three, and the QUINELLA needs horses 3 and 4 as
        // the top two in either order.
        Assert.Equal(lOrder[0] == 1, lBets[0]._Won > 0);
        Assert.Equal(lOrder.Take(3).Contains(2), lBets[1]._Won > 0);
        Assert.Equal(lOrder.Take(2).OrderBy(n => n).SequenceEqual(new[] { 3, 4 }), lBets[2]._Won > 0);
        Assert.All(lBets, b => Assert.Equal(b._Won > 0 ? 0 : 10, b._Loss));
        // Each win is credited exactly once on top of the 970 left after staking.
        Assert.Equal(970 + lBets.Sum(b => b._Won), DataHandler.instance._BankBalance);

        Launch.Tap("YourBet");
        GameOverScrollManager lScroll = Launch.Screen<GameOverScrollManager>("GameOverScroll");
        // The scroll lists the bets in the order they were placed.
        Assert.Equal(new[] { "WIN", "SHOW", "QUINELLA" }, lScroll._BetType.Take(3).Select(t => t.text));
        Launch.Tap("RaceResult");
        // The result screen's first row starts with the winner's number followed by a space.
        Assert.StartsWith(lOrder[0] + " ", Text("GameOverScreen", "_HorseName", 0));
        // The history entry keeps the track number as text.
        Assert.Equal("3", PlayerHistoryManager.m_Instance._PlayerDetails[0]._TrackNumber);
        Assert.Empty(Host.NewErrors());
    }

    [Fact]
    public void PauseShowsItsScreenAndLeaveGoesBackToTheMainMenu()
    {
        Launch.Game(Launch.NewDataFolder());
        Launch.Tap("Track1", "Horse1Bg", "Race", "Price1Bg", "BetBtn", "Race");
        // Eight seconds let the race get under way before Pause is tapped.
        Host.Wait(8f);
        Launch.Tap("Pause");
        Assert.NotNull(Launch.Screen<ResumeManager>("PauseScreen"));
        Launch.Tap("off", "Resume");
        Assert.NotNull(Launch.Screen<GamePlayPossibleWin>("GamePlayScreen"));
        Launch.Tap("Pause", "Leave");
        // This gives Leave time to switch scenes before the check.
        Host.Wait(1f);
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
        Assert.Empty(Host.NewErrors());
    }

    /// <summary>
    /// Builds a bet directly, with a stake of 10 and the horses in the order given. It skips the
    /// screens and the charge to the balance.
    /// </summary>
    private static PlayerBet Bet(string pType, bool pBox, params int[] pHorses)
    {
        PlayerBet lBet = new PlayerBet { _BetType = pType, _BetAmount = 10, _BoxEnable = pBox };
        lBet._HorseNo.AddRange(pHorses);
        return lBet;
    }

    [Fact]
    public void EachBetTypeIsSettledByItsOwnRule()
    {
        Launch.Game(Launch.NewDataFolder());
        // Odds of 2 for every horse make each payout depend only on the bet type and the stake.
        foreach (HorseAtrributes lHorse in HorseManager.instance._SelectedHorse)
            lHorse._Odds = 2f;
        // Horse 3 finishes first, horse 1 second, horse 4 third and horse 2 fourth.
        HorsePositionManager.instance._AiPosition = new[] { 3, 1, 4, 2, 5, 6, 7, 8 };
        PlayerBet[] lBets =
        {
            Bet("WIN", false, 3), Bet("WIN", false, 1), Bet("PLACE", false, 1), Bet("SHOW", false, 4), Bet("SHOW", false, 2),
            Bet("QUINELLA", false, 1, 3), Bet("EXACTA", false, 1, 3), Bet("EXACTA", true, 1, 3),
            Bet("TRIFECTA", false, 3, 1, 4), Bet("TRIFECTA", true, 4, 3, 1), Bet("SUPERFECTA", true, 2, 4, 1, 3)
        };
        BetManager.instance._PlayerBets.AddRange(lBets);
        // Settles the bets against that order without running a race.
        HorsePositionManager.instance.GameOverResult();

        // Odds 2 and stake 10: WIN 30, PLACE 20, SHOW 16, QUINELLA 50, EXACTA 50 (boxed 30),
        // TRIFECTA boxed or not 50, SUPERFECTA boxed 90.
        Assert.Equal(new[] { 30, 0, 20, 16, 0, 50, 0, 30, 50, 50, 90 }, lBets.Select(b => b._Won));
        // WIN on 1 misses, SHOW on 2 misses because horse 2 came fourth, and the straight EXACTA
        // 1, 3 has the first two reversed. So only these three lose their 10.
        Assert.Equal(new[] { 0, 10, 0, 0, 10, 0, 10, 0, 0, 0, 0 }, lBets.Select(b => b._Loss));
        Assert.Equal(lBets.Sum(b => b._Won), BetManager.instance._TotalWon);
    }

    [Fact]
    public void ABoxIsCheckedChargedAndRefundedAtItsMultiplierHoweverItsTypeIsReached()
    {
        Launch.Game(Launch.NewDataFolder());
        // A TRIFECTA box of 300 costs 1800: refused, the bet stays a WIN.
        Launch.Tap("Track1", "Horse8Bg", "Race", "Price3Bg", "Price3Bg", "Price3Bg", "6Mode");
        Assert.NotNull(Launch.Screen<NoMoreCoins>("NoMoreCoins"));
        // The refusal leaves both the type and the multiplier as they were.
        Assert.Equal(1, BetManager._BetNo);
        Assert.Equal(1, DataHandler.instance._BoxMultipler);
        // Reached with NextBetBtn it is refused the same way, and the bet stays the EXACTA box.
        Launch.Tap("CloseBtn", "NextBetBtn", "NextBetBtn", "NextBetBtn", "NextBetBtn", "NextBetBtn");
        Assert.NotNull(Launch.Screen<NoMoreCoins>("NoMoreCoins"));
        Assert.Equal(5, BetManager._BetNo);
        // An EXACTA box of the same 300 costs 600, which is within the 1000, so it stands.
        Assert.Equal("300 * 2", Text("BetScreen", "_SpentValueText"));
        Launch.Tap("CloseBtn", "ClearBtn");

        // A SUPERFECTA box of 30 costs 720, and deleting it from the slip gives the 720 back.
        Launch.Tap("Price1Bg", "Price1Bg", "Price1Bg", "7Mode");
        Assert.Null(Launch.Screen<NoMoreCoins>("NoMoreCoins"));
        // Four boxed horses have 4 × 3 × 2 × 1 = 24 orderings.
        Assert.Equal("30 * 24", Text("BetScreen", "_SpentValueText"));
        Launch.Tap("BetBtn");
        // 1000 − 720 = 280.
        Assert.Equal(280, DataHandler.instance._BankBalance);
        Launch.Tap("Bet1");
        Assert.Equal(1000, DataHandler.instance._BankBalance);

        // EXACTA reached with NextBetBtn is boxed as by 5Mode.
        Launch.Tap("1Mode", "Price1Bg", "NextBetBtn", "NextBetBtn", "NextBetBtn", "NextBetBtn");
        // Two boxed horses have 2 orderings.
        Assert.Equal("10 * 2", Text("BetScreen", "_SpentValueText"));
        Launch.Tap("BetBtn");
        Assert.Equal(980, DataHandler.instance._BankBalance);
        Assert.Empty(Host.NewErrors());
    }

    [Fact]
    public void DetailsShowTheSlotsHorseAndTheSlotBeingChangedEndsWithTheBet()
    {
        Launch.Game(Launch.NewDataFolder());
        // Details1Btn on the QUINELLA shows slot 1's horse. That is horse 5, at index 4 in
        // _SelectedHorse.
        Launch.Tap("Track1", "Horse5Bg", "Race", "4Mode", "Details1Btn");
        Assert.Equal(HorseManager.instance._SelectedHorse[4]._Name, Text("HorseDetails", "_NameValue"));
        // Change2Btn starts changing slot 2, then 1Mode and BackBtn leave the bet unfinished.
        Launch.Tap("BackBtn", "Change2Btn", "Horse3Bg", "Race", "1Mode", "BackBtn");
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
        Launch.Tap("Track3", "Horse3Bg", "Race", "Price1Bg", "BetBtn");
        // The new bet holds only horse 3, so the slot change left pending on the abandoned bet did
        // not carry into it.
        Assert.Equal(new[] { 3 }, BetManager.instance._PlayerBets.Single()._HorseNo);
        Assert.Empty(Host.NewErrors());
    }
}
