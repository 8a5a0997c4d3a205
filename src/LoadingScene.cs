/*
 * Sets up the external SDK and ads at startup, then opens build scene index 1. Standard builds
 * wait three seconds and send Initialize and, if needed, sign-in requests first.
 */
using UnityEngine;

public class LoadingScene : MonoBehaviour 
{
	
	void Start() 
	{	
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InitExternalSDK, "", null);
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, "", null);
		// CustomWithQuit builds skip both the three-second wait and the Initialize and sign-in
		// requests.
		if (ExternalInterfaceHandler.Instance.BuildType==eEXTERNAL_Build_Type.CustomWithQuit) 
		{
			Invoke ("LoadGameplayWithCustomWithQuit",0);
		}
		
		else
		{
			Invoke ("LoadGamePlay",3);
		}
	}
		
    private void LoadGamePlay() 
	{
		CancelInvoke ("LoadGamePlay");
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Initialize, "", null);
		if(!ExternalInterfaceHandler.Instance.IsUserSignedIn)
		{
			// Scene 1 loads right after the request, so the sign-in result never holds up entry,
			// and the callback does nothing.
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.SignIn,"",new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));	
			Application.LoadLevel (1);
		}
		else
		{
			Application.LoadLevel (1);
		}
    }

	void SignInCallBack(eEXTERNAL_REQ_TYPE reqType ,string requestedId, string receivedStatus)
	{
		
	}
	
	void LoadGameplayWithCustomWithQuit()
	{
		Application.LoadLevel (1);
	}
}
