/*
 * Handles a sub-screen popup with Yes and No buttons. Yes opens the store on the main screen
 * manager and sets "BetScreen" so the store's back button returns there. No clears the popup and
 * re-enables input on the main screen.
 */
using UnityEngine;

public class NoMoreBetsOnline : GUIItemsManager {

	// Use this for initialization
	void Start () {
		Init();
	}
	public override void OnEntryAnimationCompleted () {}
	public override void OnExitAnimationCompleted () {}

	public override void OnSelectedEvent (GUIItem item){
		SoundHandler.instance.ButtonClick();
		if(item.name == "Yes")
		{
			GameHandler.instance._MainScreenManager.LoadScreen("StoreScreen");
			GameHandler.instance._MainScreenManager.userdata = "BetScreen";
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
		}
		if(item.name == "No")
		{
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
			GameHandler.instance._MainScreenManager.EnableInput();
		}
	} 
	
	// Update is called once per frame
	void Update () {
	
	}
}
