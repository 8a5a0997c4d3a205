/*
 * Track selection panel that shows the online tracks, their player counts and live countdowns.
 * Start records each track's starting position as a slot. Update slides each track toward the slot
 * chosen by HorseDataOnlineManager._TrackPosition, so the order on screen follows the shared data.
 * Taps are ignored until the entry animation has completed. A valid tap sets the 1-based game mode
 * and race id that the later race screens read.
 */
using UnityEngine;

public class TrackSelectionScreenManagerOnline : ScrollAndPaging {

	public GUIText[] _TrackTime;
	public string[] _TimeText;
	public GUIText[] _NoOfUsers;
	/// <summary>
	/// Set only by OnEntryAnimationCompleted, and it gates every track button.
	/// </summary>
	bool mAction = false;

	public Transform _Test;
	public Transform[] _Track;
	public Vector3[] _TrackPosition;
	
	
	void Start () {
		InitScroll();
		for(int i = 0; i < _NoOfUsers.Length; i++)
		{
			_NoOfUsers[i].text = HorseDataOnlineManager.instance._TrackData[i]._NoOfPlayers.ToString();
		}
		// Each track's starting position becomes a slot. _TrackPosition must not be longer than
		// _Track.
		for(int i = 0; i < _TrackPosition.Length;i++)
		{
			_TrackPosition[i] = _Track[i].position;
		}
	} 
	
	// Update is called once per frame
	void Update () {
		for(int i = 0; i < _TrackPosition.Length; i++)
		{
			// Moves at most 1 world unit per second toward the slot whose index the shared data
			// gives for track i. Slot indexes must lie within _TrackPosition.
			_Track[i].position = Vector3.MoveTowards(_Track[i].position,_TrackPosition[HorseDataOnlineManager.instance._TrackPosition[i]],1f*Time.deltaTime);
			_Track[i].GetComponent<MenuItemExitAnim>().gameObject.transform.position = _Track[i].position;
		}
		// Four tracks are hard-coded, so the timer arrays and both text arrays need at least four
		// elements.
		for(int i = 0; i < 4;i++)
		{
			// Timers under 2 minutes turn red, so 1 min 5 s shows a red "01:05" and 2 min 0 s
			// shows a black "02:00".
			if(HorseDataOnlineManager.instance._TimeMin[i] >= 2)
			{
				_TrackTime[i].color = Color.black;
			}
			else
			{
				_TrackTime[i].color = Color.red;
			}

			if(HorseDataOnlineManager.instance._TimeMin[i] >= 10)
			{
				_TimeText[i] = HorseDataOnlineManager.instance._TimeMin[i] + ":";
			}
			else
			{
				_TimeText[i] = "0" + HorseDataOnlineManager.instance._TimeMin[i] + ":";
			}
			if(HorseDataOnlineManager.instance._TimeSec[i] >= 10)
			{
				_TimeText[i] += HorseDataOnlineManager.instance._TimeSec[i];
			}
			else
			{
				_TimeText[i] += "0" + HorseDataOnlineManager.instance._TimeSec[i];
			}
			_TrackTime[i].text = _TimeText[i];
		}
	}

	public override void OnBackButton() {}
	public override void OnEntryAnimationCompleted () {
		mAction = true;
	}

	public override void OnExitAnimationCompleted () {}

	/// <summary>
	/// Each track sets mode N, loads that mode's track texture and horses, and takes the race id
	/// from _TrackData[N-1]. The click sound plays only when the tap is accepted.
	/// </summary>
	public override void OnSelectedEvent (GUIItem item){
		if(item.name == "Track1" && mAction)
		{
			GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
			GameHandler.instance._MainScreenManager.userdata = "MainMenu";
			OnlineGameHandler._GameLevelMode = 1;
			ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(OnlineGameHandler._GameLevelMode);
			HorseManager.instance.HorseSelectionAtModeSelection();
			SoundHandler.instance.ButtonClick();
			GameHandler.instance._RaceId = HorseDataOnlineManager.instance._TrackData[0]._RaceId;
		}
		if(item.name == "Track2" && mAction)
		{
			GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
			GameHandler.instance._MainScreenManager.userdata = "MainMenu";
			OnlineGameHandler._GameLevelMode = 2;
			ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(OnlineGameHandler._GameLevelMode);
			HorseManager.instance.HorseSelectionAtModeSelection();
			SoundHandler.instance.ButtonClick();
			GameHandler.instance._RaceId = HorseDataOnlineManager.instance._TrackData[1]._RaceId;
		}
		if(item.name == "Track3" && mAction)
		{
			GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
			GameHandler.instance._MainScreenManager.userdata = "MainMenu";
			OnlineGameHandler._GameLevelMode = 3;
			ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(OnlineGameHandler._GameLevelMode);
			HorseManager.instance.HorseSelectionAtModeSelection();
			SoundHandler.instance.ButtonClick();
			GameHandler.instance._RaceId = HorseDataOnlineManager.instance._TrackData[2]._RaceId;
		}
		if(item.name == "Track4" && mAction)
		{
			GameHandler.instance._MainScreenManager.LoadScreen("DailyRaceForm");
			GameHandler.instance._MainScreenManager.userdata = "MainMenu";
			OnlineGameHandler._GameLevelMode = 4;
			ChangeTrackAccordingToMode.instance.ChangeTextureAccordingMode(OnlineGameHandler._GameLevelMode);
			HorseManager.instance.HorseSelectionAtModeSelection();
			SoundHandler.instance.ButtonClick();
			GameHandler.instance._RaceId = HorseDataOnlineManager.instance._TrackData[3]._RaceId;
		}
	}

}
