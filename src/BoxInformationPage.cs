/*
 * A closable information box: any selection plays the button click, and only CrossBtn clears the
 * other sub-screen and gives input back to the main and other sub-screens.
 */
using UnityEngine;

public class BoxInformationPage : GUIItemsManager
{
	public BoxInformationPage ()
	{
	}
	
	
	// Use this for initialization
	void Start ()
	{
		Init ();		
	}
	
	public override void OnExitAnimationCompleted ()
	{
	}
	
	public override void OnEntryAnimationCompleted ()
	{
	}	
	
	public override void OnSelectedEvent (GUIItem item)
	{
		SoundHandler.instance.ButtonClick ();
		if (item.name == "CrossBtn") {
			GameHandler.instance._OtherSubScreen.LoadScreen ("EmptyScreen");
			GameHandler.instance._MainScreenManager.EnableInput ();
			GameHandler.instance._OtherSubScreen.EnableInput ();
		}
	}
}
