/*
 * Help screen that caches its fade component in Start and sets its state to None when the entry
 * animation ends. The back button and BackBtn both load the main menu and set this fade and the
 * InformationPage object's fade to Exit.
 */
using UnityEngine;

public class HelpSCreenManager : GUIItemsManager
{
	public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;
	//------------BUILT IN----------//
	void Start ()
	{
		Init ();
		_GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt> ();

	}

	//------------OVERRIDE FUNCTION---------/
	public override void OnBackButton()
	{		
		_screenManager.LoadScreen ("MainMenu");
		_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		// GameObject.Find searches the scene by name and returns only active objects, so an active
		// object named InformationPage must exist when back is pressed.
		GameObject.Find ("InformationPage").GetComponent<GUIFadeInFadeInOnt> ()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
	}

	public override void OnEntryAnimationCompleted()
	{
		_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;

	}

	public override void OnExitAnimationCompleted()
	{
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		
		SoundHandler.instance.ButtonClick();
		if(item.name ==  string.Empty)
		{
		}

		if(item.name == "BackBtn")
		{
			_screenManager.LoadScreen ("MainMenu");
			_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
			GameObject.Find ("InformationPage").GetComponent<GUIFadeInFadeInOnt> ()._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
		}
	}
	
}
