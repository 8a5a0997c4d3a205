/*
 * Gameplay screen that sets HorsePositionHandler's counting flag as soon as its entry animation
 * finishes. Selecting Pause loads the pause screen after a click sound.
 */
using UnityEngine;
public class GamePlayScreenManager : GUIItemsManager
{
	//------------BUILT IN----------//

	void Start ()
	{
		Init ();
	}

	public override void OnEntryAnimationCompleted()
	{
		HorsePositionHandler.m_Instance._CountingStart = true;
	}

	public override void OnExitAnimationCompleted() 
	{
	}

	//------------OVERRIDE FUNCTION---------/
	public override void OnSelectedEvent(GUIItem item)
	{
		SoundHandler.instance.ButtonClick();
		if(item.name ==  "Pause")
		{
			_screenManager.LoadScreen("PauseScreen");
		}
	}
}
