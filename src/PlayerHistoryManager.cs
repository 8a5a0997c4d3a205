/*
 * Keeps a list of past bet records and stores it as JSON through CEditorFileHandler under the name
 * PlayerHistoryDetails. On the first launch, Awake writes ten placeholder rows of "--". On every
 * launch, it reads the document back into _PlayerDetails. SaveHistoryAtGameOver rebuilds the same
 * JSON shape from the current list and overwrites the stored data, so the field names written and
 * read must match. PlayerDetails is the row type and keeps every amount as a string.
 */
using UnityEngine;

using System.Collections.Generic;
using TorlaDex.Extension;

[System.Serializable]
public class PlayerDetails
{
	public string _TrackNumber;
	public string _BetAmount;
	public string _WonAmount;
	public string _LossAmount;
	public string _RemainningAmount;
}

public class PlayerHistoryManager : MonoBehaviour {

	public static PlayerHistoryManager m_Instance;

	public List<PlayerDetails> _PlayerDetails = new List<PlayerDetails>();

	// Use this for initialization
	void Awake () 
	{
		// An unset LoadFirstTime reads as 0, so the placeholder data is written before the first
		// read below.
		if (PlayerPrefs.GetInt ("LoadFirstTime") == 0) {
			SaveHistoryAtGameStart ();
		}

		PlayerPrefs.SetInt ("LoadFirstTime", 1);


		m_Instance = this; 

		// Rows are appended without clearing the list, so any entries set in the Inspector stay
		// ahead of the loaded ones.
		GetHistoryDetails ();

	}

	void SaveHistoryAtGameStart()
	{
		JSONObject fNewPrefabNode = new JSONObject (JSONObject.Type.OBJECT);
		JSONObject fPrefabValuesNode = new JSONObject (JSONObject.Type.ARRAY);


		fNewPrefabNode.AddField ("PlayerHistoryDetails", fPrefabValuesNode);

		// Seeds ten rows, each with all five fields set to "--".
		for(int count = 0; count<10; count++)
		{
			JSONObject fStorageValue = new JSONObject(JSONObject.Type.OBJECT);
			
			fStorageValue.AddField("TrackNumber" 		, "--");
			fStorageValue.AddField("BetAmount" 			, "--");
			fStorageValue.AddField("WonAmount" 			, "--");
			fStorageValue.AddField("LossAmount" 		, "--");
			fStorageValue.AddField("RemainningAmount" 			, "--");
			fPrefabValuesNode.list.Add(fStorageValue);
		}


		string fStrNodeData = fNewPrefabNode.print();

		CEditorFileHandler.SaveFiledata ("PlayerHistoryDetails", "PlayerHistoryDetails", fStrNodeData);

	}

	void GetHistoryDetails()
	{
		string fNodeData    	= CEditorFileHandler.GetFileData("PlayerHistoryDetails", "PlayerHistoryDetails");
		JSONObject fRootNode 	= new JSONObject(fNodeData);
		JSONObject fPrefabNode 	= fRootNode.GetField("PlayerHistoryDetails");

	
		foreach(JSONObject fStorageData in fPrefabNode.list)
		{
			PlayerDetails myPlayerDetails = new PlayerDetails();

			
			// Each row is read with the same five keys the save methods write, and every value is
			// taken as a string through str.
			myPlayerDetails._TrackNumber = fStorageData.GetField("TrackNumber").str;
			myPlayerDetails._BetAmount = fStorageData.GetField("BetAmount").str;
			myPlayerDetails._WonAmount = fStorageData.GetField("WonAmount").str;
			myPlayerDetails._LossAmount = fStorageData.GetField("LossAmount").str;
			myPlayerDetails._RemainningAmount = fStorageData.GetField("RemainningAmount").str;

			_PlayerDetails.Add(myPlayerDetails);

		}

	}

	public void SaveHistoryAtGameOver()
	{
		JSONObject fNewPrefabNode = new JSONObject (JSONObject.Type.OBJECT);
		JSONObject fPrefabValuesNode = new JSONObject (JSONObject.Type.ARRAY);

		
		fNewPrefabNode.AddField ("PlayerHistoryDetails", fPrefabValuesNode);
		
		// Writes every current row, so the stored row count follows the list length rather than
		// staying at the ten seeded rows.
		for(int count = 0; count<_PlayerDetails.Count; count++)
		{
			JSONObject fStorageValue = new JSONObject(JSONObject.Type.OBJECT);
			
			fStorageValue.AddField("TrackNumber" 		, _PlayerDetails[count]._TrackNumber);
			fStorageValue.AddField("BetAmount" 			, _PlayerDetails[count]._BetAmount);
			fStorageValue.AddField("WonAmount" 			, _PlayerDetails[count]._WonAmount);
			fStorageValue.AddField("LossAmount" 		, _PlayerDetails[count]._LossAmount);
			fStorageValue.AddField("RemainningAmount" 			, _PlayerDetails[count]._RemainningAmount);
			fPrefabValuesNode.list.Add(fStorageValue);
		}
		
		
		string fStrNodeData = fNewPrefabNode.print();
		
		CEditorFileHandler.SaveFiledata ("PlayerHistoryDetails", "PlayerHistoryDetails", fStrNodeData);
		
	}

	public void UpdateValue()
	{

	}
}
