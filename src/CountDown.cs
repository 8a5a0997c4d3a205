/*
 * Each countdown page plays its numbered sound on Start. After its entry animation it loads the
 * page named in _PageName, so pages chain into one another.
 */
using UnityEngine;

public class CountDown : GUIItemsManager
{
	public string _PageName;
	
	public bool _Sound=true;
	
	private string mPageName;
	
	// Use this for initialization
	void Start ()
	{
		Init ();
		mPageName = this.transform.name;
		// Splitting on these letters leaves the leading digits as the first piece, e.g.
		// "3CountDown" gives "3".
		string[] m_Name = mPageName.Split (new char[]{'C', 'o', 'u', 'n', 't', 'o', 'w', 'n'});
		if (_Sound) {
			SoundHandler.instance.CountDownSound (int.Parse (m_Name [0]));
		}
	}
	
	public override void OnEntryAnimationCompleted ()
	{
		_screenManager.LoadScreen (_PageName);
		if (_PageName == "2CountDown") {
			GameHandler.instance._GameState = GameHandler.GameState.GameStart;
			EventManager.GameStartTrigger ();
			TestingHorseNewData.RaceResultHandlerTest.instance.StartGameDataSet ();
		}
	}
	
	public override void OnExitAnimationCompleted ()
	{
	}
}
