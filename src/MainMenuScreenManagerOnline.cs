/*
 * Runs the online main menu. On start it puts the track selection screen into the sub-screen slot
 * and shows the online bank balance. Each button loads its main screen and, for most of them,
 * clears or replaces the sub-screen. Every name check runs on its own, not as an else chain.
 */
using UnityEngine;

public class MainMenuScreenManagerOnline : GUIItemsManager {

	public GUIText _BankBalance;
	
	// Use this for initialization
	void Start () {
		Init();
		GameHandler.instance._SubScreen.LoadScreen("TrackSelectionScreen");
		_BankBalance.text = DataHandler.instance._OnlineBankBalance.ToString();
	} 

	public override void OnEntryAnimationCompleted () {}
	public override void OnExitAnimationCompleted () {}

	public override void OnSelectedEvent (GUIItem item){
		SoundHandler.instance.ButtonClick();
		if(item.name == "AddCoin")
		{
			_screenManager.LoadScreen("StoreScreen");
			// The store's back button loads whatever userdata holds, so this makes it return to
			// the main menu.
			_screenManager.userdata = "MainMenu";
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
		}
		if(item.name == "PlayerBtn")
		{
			_screenManager.LoadScreen("PlayerProfile");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
		}
		if(item.name == "Track2")
		{
			_screenManager.LoadScreen("TrackData");
		}
		if(item.name == "Track3")
		{
			_screenManager.LoadScreen("TrackData");
		}
		if(item.name == "Help")
		{
			_screenManager.LoadScreen("HelpScreen");
			GameHandler.instance._SubScreen.LoadScreen("InformationPage");

		}
		if(item.name == "Settings")
		{
			_screenManager.LoadScreen("SettingScreen");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
		}
		// The leaderboard button has an empty branch and only plays the click sound.
		if(item.name == "LederBoard")
		{
		}
		if(item.name == "ActiveBets")
		{
			_screenManager.LoadScreen("LiveBetsManager");
			GameHandler.instance._SubScreen.LoadScreen("EmptyScreen");
		}
	}
}
