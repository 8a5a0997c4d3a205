using System.Linq;
using GameStart;
using UnityEngine;
using Xunit;

public class RaceTests
{
    [Fact]
    public void OneWinBetRaceIsSettledAtTheHorsesOddsAndTheBalanceLasts()
    {
        string lFolder = Launch.NewDataFolder();
        Launch.Game(lFolder);
        Assert.Equal(1000, DataHandler.instance._BankBalance);
        Launch.Tap("Track1", "Race");
        Assert.NotNull(Object.FindObjectOfType<SelectHorsePopup>());
        Assert.Null(Launch.Screen<BetScreenManager>("BetScreen"));
        Launch.Tap("Horse1Bg", "Race", "Price2Bg", "BetBtn");
        Assert.Equal(950, DataHandler.instance._BankBalance);
        PlayerBet lBet = BetManager.instance._PlayerBets.Single();
        Assert.Equal("WIN", lBet._BetType);
        float lOdds = HorseManager.instance._SelectedHorse[0]._Odds;

        Launch.Tap("Race");
        Host.Wait(60f);
        Assert.NotNull(Launch.Screen<GameOverScreenManager>("GameOverScreen"));
        int[] lOrder = HorsePositionManager.instance._AiPosition;
        Assert.Equal(Enumerable.Range(1, 8), lOrder.OrderBy(n => n));
        int lWon = lOrder[0] == 1 ? (int)(lOdds * 50 + 50) : 0;
        Assert.Equal(lWon, lBet._Won);
        Assert.Equal(950 + lWon, DataHandler.instance._BankBalance);

        Launch.Tap("HomeBtn");
        Host.Wait(1f);
        Assert.NotNull(Launch.Screen<MainMenuScreenManager>("MainMenu"));
        Launch.Game(lFolder, 2);
        Assert.Equal(950 + lWon, DataHandler.instance._BankBalance);
        Assert.Empty(Host.NewErrors());
    }
}
