/*
 * Coin store that adds a fixed amount to the online bank balance per pack and refreshes the total
 * label. Back returns to the screen named in userdata and then clears it, so whichever screen
 * opened the store must set userdata first.
 */
using UnityEngine;

public class StoreScreenManagerOnline : GUIItemsManager {

	/// <summary>
	/// Pack amounts indexed from 0, so Pack1 to Pack6 read elements 0 to 5, and the array needs at
	/// least six entries.
	/// </summary>
	public int[] _StoresBalance;
	public GUIText _TotalCoins;
	// Use this for initialization
	void Start () {
		Init();
		UpdateText();
	} 

	public override void OnEntryAnimationCompleted () {}
	public override void OnExitAnimationCompleted () {}
	public override void OnSelectedEvent (GUIItem item){
		SoundHandler.instance.ButtonClick();
		if(item.name == string.Empty)
		{}
		if(item.name == "BackBtn")
		{
			_screenManager.LoadScreen(_screenManager.userdata);
	        _screenManager.userdata = string.Empty;
		}
		if(item.name == "Pack1")
		{
			// A balance of 100 with a pack of 500 becomes 600. There is no upper limit, so
			// repeated taps keep adding.
			DataHandler.instance._OnlineBankBalance += _StoresBalance[0];
			UpdateText();
		}
		if(item.name == "Pack2")
		{
			DataHandler.instance._OnlineBankBalance += _StoresBalance[1];
			UpdateText();
		}
		if(item.name == "Pack3")
		{
			DataHandler.instance._OnlineBankBalance += _StoresBalance[2];
			UpdateText();
		}
		if(item.name == "Pack4")
		{
			DataHandler.instance._OnlineBankBalance += _StoresBalance[3];
			UpdateText();
		}
		if(item.name == "Pack5")
		{
			DataHandler.instance._OnlineBankBalance += _StoresBalance[4];
			UpdateText();
		}
		if(item.name == "Pack6")
		{
			DataHandler.instance._OnlineBankBalance += _StoresBalance[5];
			UpdateText();
		}
	}
	void UpdateText()
	{
		_TotalCoins.text = DataHandler.instance._OnlineBankBalance.ToString();
	}
}
