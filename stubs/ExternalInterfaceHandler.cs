// Stand-in for the platform SDK bridge (ExternalInterfaceHandler): the native plug-in that gives
// the game ads, in-app billing, sign-in, achievements, the leaderboard, notifications, the rating
// prompt and the microphone opt-out. None of those services is here. In-app purchases and rewarded
// videos always answer unpaid / not watched, sign-in answers not signed in, ApplicationQuit quits
// the application, the microphone status is kept in the data folder as the device keeps it, and
// every request is written to the player's output.
using System.IO;
using UnityEngine;
using UnityStandIn;

public enum eEXTERNAL_REQ_TYPE
{
    InitExternalSDK,
    Hide_Banner_Ads,
    Initialize,
    SignIn,
    SignOut,
    Show_Achievement,
    Show_Score,
    Send_Achievement,
    Send_Score,
    InAppConsumable,
    InAppNonConsumable,
    Show_Video_Ads,
    Show_FullScreen_Ads,
    StartLoadingScreen,
    StopLoadingScreen,
    RateApplication,
    MicStatus,
    ApplicationQuit
}

public enum eEXTERNAL_Build_Type
{
    Free,
    FreeWithAlphonso,
    FreeWithOutIAP,
    Premium,
    Custom,
    CustomWithQuit,
    CustomWithIAP
}

public enum eEXTERNAL_BackGround_FullAds
{
    Activate,
    Deactivate
}

public enum NotificationExecuteMode
{
    Inexact
}

public class ExternalInterfaceHandler
{
    public delegate void ReceivedCallBack(eEXTERNAL_REQ_TYPE requestType, string requestedId, string receivedStatus);

    public static ExternalInterfaceHandler Instance { get; protected set; } = new ExternalInterfaceHandler();

    public eEXTERNAL_Build_Type BuildType = eEXTERNAL_Build_Type.Free;

    public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;

    public bool IsUserSignedIn { get { return false; } }

    public bool IsMicOn { get { return File.Exists(MicStatusFile) && File.ReadAllText(MicStatusFile) == "1"; } }

    private static string MicStatusFile { get { return Path.Combine(Player.DataFolder, "MicStatus.txt"); } }

    public void SendRequest(eEXTERNAL_REQ_TYPE requestType, string requestedId, ReceivedCallBack callBack = null)
    {
        Player.Output.WriteLine("[platform] " + requestType + (string.IsNullOrEmpty(requestedId) ? "" : " " + requestedId));
        if (requestType == eEXTERNAL_REQ_TYPE.ApplicationQuit)
            Application.Quit();
        if (requestType == eEXTERNAL_REQ_TYPE.MicStatus)
            File.WriteAllText(MicStatusFile, requestedId == "1" ? "1" : "0");
        if (callBack != null)
            callBack(requestType, requestedId, Answer(requestType, requestedId));
    }

    /// <summary>What the platform answers: no purchase, video or sign-in ever succeeds here.</summary>
    protected virtual string Answer(eEXTERNAL_REQ_TYPE requestType, string requestedId)
    {
        return requestType == eEXTERNAL_REQ_TYPE.MicStatus ? "true" : "false";
    }

    public void SendNotification(int id, long delay, string title, string message, Color32 color, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
    {
        Player.Output.WriteLine("[platform] notification " + id + " in " + delay + " s: " + title + " - " + message);
    }
}
