/*
 * Unlocks numbered achievements at most once each: every check reads a PlayerPrefs flag
 * "Achievement N", and only while it is 0 sends N through ExternalInterfaceHandler and sets it to
 * 1, so repeated calls send nothing more. WinCount is the per-win entry point; it grants the
 * first-win achievement, raises the stored win total and tests the 25, 75 and 150 thresholds.
 * Other checks read DataHandler balances or "Track" flags. Leaderboard keeps a stored running
 * total and sends it as a score.
 */
using UnityEngine;

public class AchievementHandler : MonoBehaviour {
	public static AchievementHandler mi_Instance;

	public int _WinCount = 0;
	
		#region "Start Function"

	private void Start()
	{
		// The static instance is assigned here in Start, so callers that reach it before this
		// object's Start has run find it unset.
		mi_Instance = this;
	}
	
		#endregion
		
	public void WinCount()
	{
		WinFirstBets();
		
		// A missing key reads as 0, so the first win stores 1; a stored 24 becomes 25 and triggers
		// Win25Times below.
		PlayerPrefs.SetInt("Total Won",PlayerPrefs.GetInt("Total Won")+1);
		_WinCount = PlayerPrefs.GetInt("Total Won");
		
		// The tests use >= rather than ==, so every later win calls them again and only the flags
		// stop repeat sends; a total already past 75 can unlock 4 and 8 on the same win.
		if(_WinCount >=25)
			Win25Times();
		
		if(_WinCount >=75)
			Win75Times();
		
		if(_WinCount >=150)
			Win150Times();
	}
	
	public void WinFirstBets()
	{
		if(PlayerPrefs.GetInt("Achievement 1") == 0)
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"1");
			PlayerPrefs.SetInt("Achievement 1",1);
		}
	}
	
	public void BetOnSuperfacta()
	{
		if(PlayerPrefs.GetInt("Achievement 2") == 0)
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"2");
			PlayerPrefs.SetInt("Achievement 2",1);
		}
	}
	
	public void PlaceBetsInAllEnv()
	{
		// Each track key must equal exactly 1; a key never written reads 0 and blocks this
		// achievement.
		if(PlayerPrefs.GetInt("Track 1") == 1 && PlayerPrefs.GetInt("Track 2") == 1 && PlayerPrefs.GetInt("Track 3") == 1 && PlayerPrefs.GetInt("Track 4") == 1 )
		{
			if(PlayerPrefs.GetInt("Achievement 3") == 0)
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"3");
				PlayerPrefs.SetInt("Achievement 3",1);
			}
		}
	}
	
	public void Win25Times()
	{
		if(PlayerPrefs.GetInt("Achievement 4") == 0)
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"4");
			PlayerPrefs.SetInt("Achievement 4",1);
		}
	}
	
	public void WinMoreThan10000Coins(int pValue)
	{
		if(pValue >= 10000)
		{
			if(PlayerPrefs.GetInt("Achievement 5") == 0)
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"5");
				PlayerPrefs.SetInt("Achievement 5",1);
			}
		}
	}
	
	public void AllMoneyBets()
	{
		// Fires only when the balance is exactly zero, not when it is low.
		if(DataHandler.instance._BankBalance == 0)
		{
			if(PlayerPrefs.GetInt("Achievement 6") == 0)
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"6");
				PlayerPrefs.SetInt("Achievement 6",1);
			}
		}
	}
	
	public void BetMoreThan10000Coins()
	{
		if(DataHandler.instance.miTotalSpentValue >= 10000)
		{
			if(PlayerPrefs.GetInt("Achievement 7") == 0)
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"7");
				PlayerPrefs.SetInt("Achievement 7",1);
			}
		}
	}
	
	public void Win75Times()
	{
		if(PlayerPrefs.GetInt("Achievement 8") == 0)
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"8");
			PlayerPrefs.SetInt("Achievement 8",1);
		}
	}
	
	public void Win150Times()
	{
		if(PlayerPrefs.GetInt("Achievement 9") == 0)
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"9");
			PlayerPrefs.SetInt("Achievement 9",1);
		}
	}
	
	public void Reach100000Coins()
	{
		if(DataHandler.instance._BankBalance >=100000)
		{
			if(PlayerPrefs.GetInt("Achievement 10") == 0)
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"10");
				PlayerPrefs.SetInt("Achievement 10",1);
			}
		}
	}
	
	public void Leaderboard(int pValue)
	{
		// Adds pValue to the stored total and sends the new sum, so a stored 500 plus 200 sends
		// "700"; a pValue of 0 still resends the score.
		PlayerPrefs.SetInt("TotalBetsCount",PlayerPrefs.GetInt("TotalBetsCount")+pValue);
		
		string _Value = PlayerPrefs.GetInt("TotalBetsCount").ToString();
		
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score,_Value);
	}
}
