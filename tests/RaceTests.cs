/*
 * Races on the offline build, driven by taps, and checks settlement, the bank balance, and the
 * results stored in PlayerPrefs and on screen. One test follows a single WIN bet through a
 * relaunch from the same data folder. Another places a bet on every horse with forced odds, so
 * that one race is lost and two are won. Two more tests examine the seeded assignment of random
 * speed rows to horses, and a race in which every segment has a single speed.
 */
using System.Linq;
using GameStart;
using UnityEngine;
using Xunit;
using static TestFields;

public class RaceTests
{
    [Fact]
    public void OneWinBetRaceIsSettledAtTheHorsesOddsAndTheBalanceLasts()
    {
        string lFolder = Launch.NewDataFolder();
        Launch.Game(lFolder);
        // A new data folder starts the bank at 1000.
        Assert.Equal(1000, DataHandler.instance._BankBalance);
        Launch.Tap("Track1", "Race");
        // Racing before a horse is picked shows the horse popup instead of the bet screen.
        Assert.NotNull(Object.FindObjectOfType<SelectHorsePopup>());
        Assert.Null(Launch.Screen<BetScreenManager>("BetScreen"));
        Launch.Tap("Horse1Bg", "Race", "Price2Bg", "BetBtn");
        // Price2Bg stakes 50, so 1000 becomes 950.
        Assert.Equal(950, DataHandler.instance._BankBalance);
        PlayerBet lBet = BetManager.instance._PlayerBets.Single();
        Assert.Equal("WIN", lBet._BetType);
        float lOdds = HorseManager.instance._SelectedHorse[0]._Odds;

        Launch.Tap("Race");
        Host.Wait(60f);
        Assert.NotNull(Launch.Screen<GameOverScreenManager>("GameOverScreen"));
        int[] lOrder = HorsePositionManager.instance._AiPosition;
        Assert.Equal(Enumerable.Range(1, 8), lOrder.OrderBy(n => n));
        // A winning bet returns its odds times the stake, plus the stake. For example, odds of 3.5
        // return 3.5 * 50 + 50 = 225, which leaves a balance of 1175.
        int lWon = lOrder[0] == 1 ? (int)(lOdds * 50 + 50) : 0;
        Assert.Equal(lWon, lBet._Won);
        Assert.Equal(950 + lWon, DataHandler.instance._BankBalance);

        Launch.Tap("HomeBtn");
        Host.Wait(1f);
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
        // The game relaunches from the same folder with another seed, and the settled balance must
        // still be there.
        Launch.Game(lFolder, 2);
        Assert.Equal(950 + lWon, DataHandler.instance._BankBalance);
        Assert.Empty(Host.NewErrors());
    }

    // A WIN of 10 on each horse of Track1, then horse n's odds set to pOdds(n): one bet wins, seven lose.
    private static void WinOnEveryHorse(System.Func<int, float> pOdds)
    {
        Launch.Tap("Track1", "Horse1Bg", "Race", "Price1Bg", "BetBtn");
        for (int n = 2; n <= 8; n++)
            Launch.Tap("BetBtn", "Change1Btn", "Horse" + n + "Bg", "Race", "Price1Bg", "BetBtn");
        for (int n = 1; n <= 8; n++)
            HorseManager.instance._SelectedHorse[n - 1]._Odds = pOdds(n);
        Assert.Equal(80, DataHandler.instance.miTotalSpentValue);
    }

    [Fact]
    public void ARacePaysWhatItsWinningBetsReturnAndIsRecordedOnceWithEachHorsesPlace()
    {
        Launch.Game(Launch.NewDataFolder());
        // The winning bet returns less than the seven losing stakes: a lost race.
        WinOnEveryHorse(n => n * 0.5f);
        int lBank = DataHandler.instance._BankBalance;
        string[] lNames = HorseManager.instance._SelectedHorse.Select(h => h._Name).ToArray();
        // The key "_4" holds a horse's latest place and "_3" holds the place before it, so the
        // loop below checks that the new result shifts the old one down.
        int[] lLastPlace = lNames.Select(n => PlayerPrefs.GetInt(n + "_4")).ToArray();
        Launch.Race();
        int[] lOrder = HorsePositionManager.instance._AiPosition;
        Assert.Equal(lBank + BetManager.instance._PlayerBets.Sum(b => b._Won), DataHandler.instance._BankBalance);
        for (int x = 0; x < 8; x++)
        {
            int lHorse = lOrder[x] - 1;
            Assert.Equal(x + 1, PlayerPrefs.GetInt(lNames[lHorse] + "_4"));
            Assert.Equal(lLastPlace[lHorse], PlayerPrefs.GetInt(lNames[lHorse] + "_3"));
            // Horse n has odds n * 0.5, so each row of the odds column must match the horse that
            // finished in that place.
            Assert.Equal((lOrder[x] * 0.5f).ToString(), Text("GameOverScreen", "_Odds", x));
        }
        // The lost race records 80, the whole amount staked.
        Assert.Equal(80, PlayerPrefs.GetInt("TotalBetsLoss"));

        // Two won races: odds 10 + n return 110 + 10n for the 80 staked.
        int lAmountWon = 0;
        for (int r = 0; r < 2; r++)
        {
            Launch.Tap("HomeBtn");
            Host.Wait(1f);
            // For example, if horse 3 wins, it returns 13 * 10 + 10 = 140, which is a net gain of
            // 60 over the 80 staked.
            WinOnEveryHorse(n => 10 + n);
            lBank = DataHandler.instance._BankBalance;
            Launch.Race();
            int lWon = BetManager.instance._PlayerBets.Sum(b => b._Won);
            Assert.Equal(lBank + lWon, DataHandler.instance._BankBalance);
            lAmountWon += lWon - 80;
        }
        // Only the two won races count toward the streak, not the lost race before them.
        Assert.Equal(2, PlayerPrefs.GetInt("ContinuesTotalRaceStreak"));
        Launch.Tap("HomeBtn");
        Host.Wait(1f);
        Launch.Tap("PlayerBtn");
        // lAmountWon adds up the net gains of the two won races only, and the player details
        // screen must show exactly that sum.
        Assert.Equal(lAmountWon.ToString(), Text("PlayerDetals", "_AmountWon"));
        Assert.Empty(Host.NewErrors());
    }

    [Fact]
    public void EachRandomRowGoesToOneSlotLargestTotalFirstAndToTheDrawnHorse()
    {
        // Seed 5: two rows share a total, and the drawn horse's slot lies above the selected row.
        Launch.Game(Launch.NewDataFolder(), 5);
        AIDataRandomHandler lRandom = Object.FindObjectOfType<AIDataRandomHandler>();
        AIHandler lAI = Object.FindObjectOfType<AIHandler>();
        float[] lTotals = lRandom._AIRandomData.Select(r => r._TotalSum).ToArray();
        // This is a precondition for seed 5, so that the checks below cover tied totals and a
        // selected slot that differs from the selected row.
        Assert.True(lTotals.Distinct().Count() < 8 && lAI._MaxAISpeedValue > lAI._MaxValueSelected);
        Assert.Equal(lTotals.Max(), lTotals[lAI._MaxValueSelected]);
        // The rows are ordered by total, largest first. OrderByDescending is stable, so tied rows
        // keep their index order.
        Assert.Equal(Enumerable.Range(0, 8).OrderByDescending(r => lTotals[r]).Select(r => (r + 1).ToString()),
            HorsePositionManager.instance._AIActualName);
        string[] lRows = lRandom._AIRandomData.Select(r => string.Join(",", r._AISpeed.OrderBy(v => v))).ToArray();
        string[] lTables = lAI._AIData.Select(d => string.Join(",", d._AISpeed.OrderBy(v => v))).ToArray();
        // The speeds are compared as sorted sets, so each random row must end up in exactly one AI
        // table, whatever the order within it.
        Assert.Equal(lRows.OrderBy(k => k), lTables.OrderBy(k => k));
        Assert.Equal(lRows[lAI._MaxValueSelected], lTables[lAI._MaxAISpeedValue]);
    }

    [Fact]
    public void AtEqualSpeedsEveryGateFinishesTogether()
    {
        Launch.Game(Launch.NewDataFolder());
        Launch.Tap("Track1", "Horse1Bg", "Race", "Price1Bg", "BetBtn");
        // Every horse at one speed: no odds to raise a horse's speeds, one speed in each segment.
        TestingHorseNewData.TestHorseGameResultTest.Instance.ChangeOdds();
        foreach (TestingHorseNewData.Segment lSegment in TestingHorseNewData.DataHandlerTest.m_Instance._Segment)
            lSegment._MinSpeed = lSegment._MaxSpeed = 55;
        Launch.Tap("Race");
        int[] lOrder = HorsePositionManager.instance._AiPosition;
        float lFirst = 0f;
        // lOrder is the manager's own array, which fills in as horses finish. The loop polls every
        // 0.1 s until the eighth place is set or 100 s have passed.
        while (lOrder[7] == 0 && Time.time < 100f)
        {
            Host.Wait(0.1f);
            if (lFirst == 0f && lOrder[0] != 0)
                lFirst = Time.time;
        }
        // The first and last finishes must lie less than 0.5 s apart.
        Assert.True(Time.time - lFirst < 0.5f, "the gates finished " + (Time.time - lFirst) + " s apart");
    }
}
