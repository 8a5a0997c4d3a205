/*
 * Online stats screen whose only action is loading the main menu, after a click sound, when
 * HomeBtn is selected.
 */
using UnityEngine;


public class GameStatsManagerOnline : GUIItemsManager
{
	//------------BUILT IN----------//
	void Start ()
	{
		Init ();
	}

	//------------OVERRIDE FUNCTION---------/

	public override void OnSelectedEvent(GUIItem item)
	{
		SoundHandler.instance.ButtonClick();
		if(item.name ==  "HomeBtn")
		{
			_screenManager.LoadScreen("MainMenu");
		}
	}
	void Update(){
	}
}
