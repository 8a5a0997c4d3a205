/*
 * Runs a bare scene holding only a DataHandler twice on one data folder. It checks that the first
 * launch starts the bank at 1000, and that a change made during that launch is read back by the
 * second into the balance, the sixth betting cost and PlayerPrefs.
 */
using UnityEngine;
using UnityStandIn;
using Xunit;

public class EngineTests
{
    [Fact]
    public void FirstLaunchGivesThousandCoinsThatTheNextLaunchReadsBack()
    {
        string lFolder = Launch.NewDataFolder();
        for (int lLaunch = 0; lLaunch < 2; lLaunch++)
        {
            Launch.Fresh(lFolder);
            DataHandler lData = null;
            Player.RegisterScene(0, () =>
            {
                lData = new GameObject("DataHandler").AddComponent<DataHandler>();
                // Six costs are given so that index 5 exists for the check below.
                lData._BettingCost = new int[6];
            });
            Player.LoadLevel(0);
            Player.Frame(0.02f);
            // The first launch gives 1000 and spends 10; the second reads 990 back, the sixth stake too.
            Assert.Equal(1000 - 10 * lLaunch, lData._BankBalance);
            Assert.Equal(1000 - 10 * lLaunch, lData._BettingCost[5]);
            Assert.Equal(1000 - 10 * lLaunch, PlayerPrefs.GetInt("BankBalance"));
            if (lLaunch == 0)
                lData.UpdateBankBalance(-10);
            Player.Frame(0.02f);
        }
    }
}
