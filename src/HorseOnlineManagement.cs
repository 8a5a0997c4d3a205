/*
 * Saves the horses in HorseManager's _Horses list as JSON to the HorseData/HorseInfo file, and
 * rebuilds HorseManager's _SelectedHorse list from that file. Both methods use the same key names,
 * so a key renamed in one must be renamed in the other. Number fields are cast back to int, or to
 * float for odds, on reading.
 */
using UnityEngine;
using TorlaDex.Extension;
using System.Collections.Generic;

public class HorseOnlineManagement : MonoBehaviour 
{


	void SubmitData()
	{
		JSONObject root = new JSONObject(JSONObject.Type.OBJECT);
		JSONObject array = new JSONObject(JSONObject.Type.ARRAY);
		root.AddField("HorseOnlineInformation", array);


		foreach(HorseAtrributes attributes in HorseManager.instance._Horses)
		{
			JSONObject horse = new JSONObject(JSONObject.Type.OBJECT);

			horse.AddField("HorseName", attributes._Name);
			horse.AddField("HorseAge",attributes._Age );
			horse.AddField("HorseWeight",attributes._Weight );
			horse.AddField("HorseSex",attributes._Sex );
			horse.AddField("HorseOdds",attributes._Odds );
			horse.AddField("HorseJockey",attributes._Jockey );
			horse.AddField("HorseTrainer",attributes._Trainer );
			horse.AddField("HorseOwner",attributes._Owner );
			horse.AddField("HorseTopSpeed",attributes._TopSpeed );
			horse.AddField("HorseTopStamina",attributes._Stamina );
			horse.AddField("HorseStarts",attributes._Starts );
			horse.AddField("HorseFirst",attributes._Firsts );




			JSONObject PrevResult = new JSONObject(JSONObject.Type.ARRAY);
			
			int i = 0;
			foreach (int item in attributes._PreviousResult)
			{
				JSONObject result = new JSONObject(JSONObject.Type.NUMBER);
				// Each result is written under its position as the key, "0", "1" and so on, and
				// ReadData looks it up with the same strings.
				result.AddField (string.Empty+i, item);
				i++;
				PrevResult.list.Add (result);

			}
			horse.AddField("PrevResult", PrevResult);
			array.list.Add(horse);

		}
		string formattedJson = root.print();
		
		CEditorFileHandler.SaveFiledata("HorseData", "HorseInfo", formattedJson);
	}
	void ReadData()
	{
		// The list is cleared first, so a load replaces the selection instead of appending to it.
		HorseManager.instance._SelectedHorse.Clear ();
		string data = CEditorFileHandler.GetFileData("HorseData", "HorseInfo");
		JSONObject j = new JSONObject(data);
		JSONObject HorseOnlineInformation  = j.GetField("HorseOnlineInformation");
		
		
		
		foreach(var horse in HorseOnlineInformation.list)
		{
			
			HorseAtrributes horseAtri = new HorseAtrributes();

			horseAtri._Name= horse.GetField("HorseName").str;
			horseAtri._Age= (int)horse.GetField("HorseAge").n;
			horseAtri._Weight= (int)horse.GetField("HorseWeight").n;
			horseAtri._Sex= horse.GetField("HorseSex").str;
			horseAtri._Odds= (float)horse.GetField("HorseOdds").n;
			horseAtri._Jockey= horse.GetField("HorseJockey").str;
			horseAtri._Trainer=horse.GetField("HorseTrainer").str;
			horseAtri._Owner=horse.GetField("HorseOwner").str;
			horseAtri._TopSpeed=(int) horse.GetField("HorseTopSpeed").n;
			horseAtri._Stamina= (int)horse.GetField("HorseTopStamina").n;
			horseAtri._Starts= (int)horse.GetField("HorseStarts").n;
			horseAtri._Firsts= (int)horse.GetField("HorseFirst").n;

			List<int> prevResult = new List<int>();
			JSONObject prevR = horse.GetField("PrevResult");
			int index = 0;
			foreach(var result in prevR.list)
			{
				
				prevResult.Add ((int)result.GetField( string.Empty + index).n);
				index++;
			}


			// Results go into a fixed five-slot array. Fewer than five leave zeros at the end; a
			// sixth would throw IndexOutOfRangeException.
			horseAtri._PreviousResult = new int[5];
			for (int k = 0; k < prevResult.Count; k++ ) 
			{
				horseAtri._PreviousResult [k] = prevResult [k];

			}



			HorseManager.instance._SelectedHorse.Add(horseAtri);

		}
		
	}
}
