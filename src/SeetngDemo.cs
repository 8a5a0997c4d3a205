/*
 * Microphone opt-out screen. Selecting OptOutOn or OptOutOff sends a MicStatus request of "1" or
 * "0" through ExternalInterfaceHandler, and Back destroys this object and loads scene 1. Which of
 * the two buttons is visible follows IsMicOn, polled every half second.
 */
using UnityEngine;

public class SeetngDemo : GUIItemsManager
{
	public GameObject _OptOutoff;
	public GameObject _OptOutOn;
	// Use this for initialization
	void Start ()
	{
		Init ();
		InvokeRepeating ("SetMicButtonStatus",0f,0.5f);
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{
		if (item.name == "OptOutOn")
		{
			Debug.Log ("OptoutOn");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus, "1", MicCallback);
		}
		if (item.name == "OptOutOff")
		{
			Debug.Log ("OptoutOff");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus, "0", MicCallback);
		}
		if (item.name == "Back")
		{
			Destroy(this.gameObject);
			Application.LoadLevel(1);
		}
	}

	private void MicCallback(eEXTERNAL_REQ_TYPE requestType, string requestedID, string result)
	{
		// Refreshes the buttons as soon as a request answers, rather than waiting for the next
		// poll.
		SetMicButtonStatus() ;
	}

	void Update ()
	{}
	void SetMicButtonStatus()
	{
		bool IsOn =	ExternalInterfaceHandler.Instance.IsMicOn  ;
		Debug.Log("Mic Statsu Checking");
		if (IsOn)
		{
				_OptOutoff.SetActive(true);
				_OptOutOn.SetActive(false);
		}
		else
		{
				_OptOutoff.SetActive(false);
				_OptOutOn.SetActive(true);
		}
	}

}
