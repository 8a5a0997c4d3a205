/*
 * Pause menu. Resume reloads the gameplay screen. Leave fires the game-quit event before loading
 * scene index 0.
 */
using UnityEngine;

public class ResumeManagerOnline : GUIItemsManager {

	// Use this for initialization
	void Start () {
		Init();
	} 
	public override void OnEntryAnimationCompleted () {}
	public override void OnExitAnimationCompleted () {}
	public override void OnSelectedEvent (GUIItem item){
		SoundHandler.instance.ButtonClick();
		if(item.name == "Resume")
		{
			_screenManager.LoadScreen("GamePlayScreen");
		}
		else if(item.name == "Leave")
		{
			EventManager.GameQuitTrigger();
			Application.LoadLevel(0);
		}
	}
}
