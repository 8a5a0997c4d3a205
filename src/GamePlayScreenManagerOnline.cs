/*
 * Handles the in-race screen's buttons: every press plays the click sound, and Pause loads
 * PauseScreen.
 */
using UnityEngine;

public class GamePlayScreenManagerOnline : GUIItemsManager
{
	private void Start()
	{
		Init();
	}

	public override void OnEntryAnimationCompleted()
	{
	}

	public override void OnExitAnimationCompleted()
	{
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		SoundHandler.instance.ButtonClick();
		if (item.name == "Pause")
		{
			_screenManager.LoadScreen("PauseScreen");
		}
	}
}
