/*
 * Settings screen. Back returns to the main menu. Both on and off call
 * QualityHandler.UpdateSetting, and the remaining setting buttons only play the click sound.
 */
using UnityEngine;

public class SettingsScreenManagerOnline : GUIItemsManager {

	// Use this for initialization
	void Start () {
		Init();
	}

	public override void OnEntryAnimationCompleted () {}
	public override void OnExitAnimationCompleted () {}
	public override void OnSelectedEvent (GUIItem item){
		SoundHandler.instance.ButtonClick();
		if(item.name == "BackBtn")
		{
			_screenManager.LoadScreen("MainMenu");
		}
		if(item.name == "on")
		{
			print("ON");
            QualityHandler.instance.UpdateSetting();
			// Destroys the first object named "One shot audio" found in the scene, if one exists.
			Destroy(GameObject.Find("One shot audio"));
		}
		if(item.name == "off")
		{
            QualityHandler.instance.UpdateSetting();
		}
		if(item.name == "GallopMusic")
		{}
		if(item.name == "GraphicsSetting")
		{}
		if(item.name == "PushNotificationSettings")
		{}
		if(item.name == "ActivityMsgSettings")
		{}
		if(item.name == "VibrationSettings")
		{}
	}
}
