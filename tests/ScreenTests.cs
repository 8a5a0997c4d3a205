/*
 * Checks that disabled screen input blocks taps: while the box information page is open it stops
 * bets until its cross is closed, and a disabled sub screen ignores both tap routes.
 */
using GameStart;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void BoxInformationPageBlocksTheBetScreenUntilItsCrossIsTapped()
    {
        Launch.Game(Launch.NewDataFolder());
        Launch.Tap("Track1", "Horse1Bg", "Race", "5Mode", "TickInfo");
        Assert.NotNull(Launch.Screen<BoxInformationPage>("BoxInformationPage"));
        // While the page is open, the bet screen's input is off. The tap reports failure and
        // nothing is spent.
        Assert.False(GameHandler.instance._MainScreenManager.InputEnabled);
        Assert.False(Host.Tap("Price1Bg"));
        Assert.Equal(0, DataHandler.instance.GetSpentValue());

        Launch.Tap("CrossBtn");
        Assert.Null(Launch.Screen<BoxInformationPage>("BoxInformationPage"));
        Assert.NotNull(Launch.Screen<EmptyScreenManager>("EmptyScreen"));
        Launch.Tap("Price1Bg");
        Assert.True(DataHandler.instance.GetSpentValue() > 0);
    }

    [Fact]
    public void ATapOnAScreenWhoseInputIsDisabledDoesNothing()
    {
        Launch.Game(Launch.NewDataFolder());
        GameHandler.instance._SubScreen.DisableInput();
        Assert.False(Host.Tap("Track1"));
        UnityEngine.GameObject lTrack = UnityEngine.GameObject.Find("Track1");
        // A direct player click on the object must open nothing either, even after the 0.5 s wait.
        UnityStandIn.Player.Click(lTrack);
        Host.Wait(0.5f);
        Assert.Null(Launch.Screen<DailyRaceFormScreenManager>("DailyRaceForm"));
    }
}
