// Stand-in for the Everyplay video recording SDK (EveryPlayHandler and Everyplay): recording is
// not supported here; each call is written to the player's output.
using UnityStandIn;

public class EveryPlayHandler
{
    public static EveryPlayHandler Instance { get; } = new EveryPlayHandler();

    public void StartRecording(bool pWithSound)
    {
        Player.Output.WriteLine("[everyplay] start recording (not supported)");
    }

    public void StopRecording(bool pWithSound)
    {
        Player.Output.WriteLine("[everyplay] stop recording (not supported)");
    }

    public void PlayLastRecording()
    {
        Player.Output.WriteLine("[everyplay] no recording to play");
    }
}

public static class Everyplay
{
    public static bool IsRecordingSupported()
    {
        return false;
    }
}
