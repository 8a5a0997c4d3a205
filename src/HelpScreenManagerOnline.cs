/*
 * Help screen whose back button plays the click sound and loads MainMenu; the device back-button
 * hook does nothing.
 */
using UnityEngine;

public class HelpScreenManagerOnline : GUIItemsManager
{
	private void Start()
	{
		Init();
	}

	public override void OnBackButton()
	{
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
		if (item.name == "BackBtn")
		{
			_screenManager.LoadScreen("MainMenu");
		}
	}
}
