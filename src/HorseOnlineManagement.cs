using UnityEngine;
using TorlaDex.Extension;
using System.Collections.Generic;

public class HorseOnlineManagement : MonoBehaviour 
{


	void SubmitData()
	{
		JSONObject obj = new JSONObject(JSONObject.Type.OBJECT);
		JSONObject array = new JSONObject(JSONObject.Type.ARRAY);
		obj.AddField("HorseOnlineInformation", array);


		foreach(HorseAtrributes w in HorseManager.instance._Horses)
		{
			JSONObject horse = new JSONObject(JSONObject.Type.OBJECT);

			horse.AddField("HorseName", w._Name);
			horse.AddField("HorseAge",w._Age );
			horse.AddField("HorseWeight",w._Weight );
			horse.AddField("HorseSex",w._Sex );
			horse.AddField("HorseOdds",w._Odds );
			horse.AddField("HorseJockey",w._Jockey );
			horse.AddField("HorseTrainer",w._Trainer );
			horse.AddField("HorseOwner",w._Owner );
			horse.AddField("HorseTopSpeed",w._TopSpeed );
			horse.AddField("HorseTopStamina",w._Stamina );
			horse.AddField("HorseStarts",w._Starts );
			horse.AddField("HorseFirst",w._Firsts );




			JSONObject PrevResult = new JSONObject(JSONObject.Type.ARRAY);
			
			int i = 0;
			foreach (int item in w._PreviousResult)
			{
				JSONObject recepy = new JSONObject(JSONObject.Type.NUMBER);
				recepy.AddField (string.Empty+i, item);
				i++;
				PrevResult.list.Add (recepy);

			}
			horse.AddField("PrevResult", PrevResult);
			array.list.Add(horse);

		}
		string formattedJson = obj.print();
		
		CEditorFileHandler.SaveFiledata("HorseData", "HorseInfo", formattedJson);
	}
	void ReadData()
	{
		HorseManager.instance._SelectedHorse.Clear ();
		string data = CEditorFileHandler.GetFileData("HorseData", "HorseInfo");
		JSONObject j = new JSONObject(data);
		JSONObject HorseOnlineInformation  = j.GetField("HorseOnlineInformation");
		
		
		
		foreach(var i in HorseOnlineInformation.list)
		{
			
			HorseAtrributes horseAtri = new HorseAtrributes();

			horseAtri._Name= i.GetField("HorseName").str;
			horseAtri._Age= (int)i.GetField("HorseAge").n;
			horseAtri._Weight= (int)i.GetField("HorseWeight").n;
			horseAtri._Sex= (string)i.GetField("HorseSex").str;
			horseAtri._Odds= (float)i.GetField("HorseOdds").n;
			horseAtri._Jockey= (string)i.GetField("HorseJockey").str;
			horseAtri._Trainer=(string) i.GetField("HorseTrainer").str;
			horseAtri._Owner=(string) i.GetField("HorseOwner").str;
			horseAtri._TopSpeed=(int) i.GetField("HorseTopSpeed").n;
			horseAtri._Stamina= (int)i.GetField("HorseTopStamina").n;
			horseAtri._Starts= (int)i.GetField("HorseStarts").n;
			horseAtri._Firsts= (int)i.GetField("HorseFirst").n;

			List<int> prevResult = new List<int>();
			JSONObject prevR = i.GetField("PrevResult");
			int qw = 0;
			foreach(var idk in prevR.list)
			{
				
				prevResult.Add ((int)idk.GetField( string.Empty + qw).n);
				qw++;
			}


			horseAtri._PreviousResult = new int[5];
			for (int idk = 0; idk < prevResult.Count; idk++ ) 
			{
				horseAtri._PreviousResult [idk] = prevResult [idk];

			}



			HorseManager.instance._SelectedHorse.Add(horseAtri);

		}
		
	}
}
