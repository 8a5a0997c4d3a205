/*
 * Shows the bonus total held by DailyBonusHandler.m_Instance and lets the player return home or
 * collect it.
 */
using UnityEngine;

public class DailyBonusScreenManager : GUIItemsManager
{
	public GUIText _TotalBonusCoins;
	
	public GUIText _TotalBonusCoinsBG;
	
	// Use this for initialization
	void Start ()
	{
		Init ();
		// The text and its background copy show the same value, e.g. "40 Coins".
		_TotalBonusCoins.text = DailyBonusHandler.m_Instance._TotalBonusCoins.ToString () + " Coins";
		_TotalBonusCoinsBG.text = DailyBonusHandler.m_Instance._TotalBonusCoins.ToString () + " Coins";
	}
	
	public override void OnEntryAnimationCompleted ()
	{
	}
	
	public override void OnExitAnimationCompleted ()
	{
	}
	
	public override void OnBackButton ()
	{
	}
	
	public override void OnSelectedEvent (GUIItem item)								
	{
		SoundHandler.instance.ButtonClick ();
		if (item.name == "HomeBtn") {
			GameHandler.instance._MainScreenManager.LoadScreen ("MainMenu");
			GameHandler.instance._SubScreen.LoadScreen ("EmptyScreen");
		}
		
		if (item.name == "Collect") {
			// Collecting records the claim in PlayerPrefs, clears the handler's _BonusCoins flag,
			// adds the total to the bank balance, returns to MainMenu and saves the handler's
			// newDate as the "PlayDate" string.
			PlayerPrefs.SetInt ("BonusClaimed", 2);
			DailyBonusHandler.m_Instance._BonusCoins = false;
			DataHandler.instance.UpdateBankBalance (DailyBonusHandler.m_Instance._TotalBonusCoins);
			GameHandler.instance._MainScreenManager.LoadScreen ("MainMenu");
			GameHandler.instance._SubScreen.LoadScreen ("EmptyScreen");
			string m_date = System.Convert.ToString (DailyBonusHandler.m_Instance.newDate);
			PlayerPrefs.SetString ("PlayDate",m_date);
		}
	}
}
