/*
 * Runs the credits screen on top of GUIItemsManager, calling Init and caching the fade component
 * in Start. The back button and the back handler both load the main menu, clear the shared
 * credit-page flag, which stops ChangeColorManager cycling, pin each child's exit animation end
 * point to its current position, and set the fade state to Exit. The exit button loads a different
 * screen instead.
 */
using UnityEngine;

public class CreditPage : GUIItemsManager {

	public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;

	// Use this for initialization
	void Start () {
	
		Init();
		
		_GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt>();
	}

	#region GUIItemsManager Methods

	public override void OnEntryAnimationCompleted ()
	{
		// Once the entry animation finishes, the fade state returns to None.
		_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
	}

	public  override void OnSelectedEvent (GUIItem item)
	{
		// Selections are ignored until the manager has settled, so taps during the entry animation
		// do nothing.
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if (item.name == "Exit")
			{
				_screenManager.LoadScreen ("MainPageHomeRunDerbySecondary");
				
				SoundHandler.instance.ButtonClick ();
				
				foreach (Transform t in transform) 
				{
					if (t.gameObject.GetComponent<MenuItemExitAnim> ())
						t.gameObject.GetComponent<MenuItemExitAnim>()._EndPos = t.position;
				}
			} 
			if(item.name == "BackBtn")
			{
				SoundHandler.instance.ButtonClick ();
				
				_screenManager.LoadScreen ("MainMenu");
				
				CreditPagePack.InputHandlerHomeRunDerby.instance._CreditPageEffect = false;
				
				foreach (Transform t in transform) 
				{
					if (t.gameObject.GetComponent<MenuItemExitAnim> ())
						t.gameObject.GetComponent<MenuItemExitAnim> ()._EndPos = t.position;
				}
				
				_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
			}
		}
	}

	/// <summary>
	/// Follows the BackBtn path without the settled check or the click sound, so it acts even
	/// during animations.
	/// </summary>
	public override void OnBackButton ()
	{
		_screenManager.LoadScreen ("MainMenu");
		
		CreditPagePack.InputHandlerHomeRunDerby.instance._CreditPageEffect = false;
		
		foreach (Transform t in transform) 
		{
			if (t.gameObject.GetComponent<MenuItemExitAnim> ())
				t.gameObject.GetComponent<MenuItemExitAnim> ()._EndPos = t.position;
		}
		
		_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.Exit;
	}

	#endregion
}
