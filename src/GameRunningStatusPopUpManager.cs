/*
 * Pop-up whose "No" button restores input to the main and sub screens and then destroys the
 * pop-up. ChangeColor flips the finish-time text between red and white each time more than
 * mf_TimeIntervalForTextColor seconds have passed since the last flip. The timing starts from the
 * time recorded in Start.
 */
using UnityEngine;

public class GameRunningStatusPopUpManager : GUIItemsManager {

	public GUIText _RaceFinishTime;
	public GUIText _RaceFinishTimeBG;
	private float mf_Time;
	[SerializeField]
	private float mf_TimeIntervalForTextColor = 1f;
	private int mi_CoinsFor;

	public eColor _eColor;

	public enum eColor
	{
		White,
		Red
	}



	// Use this for initialization
	void Start () {
		Init ();
		mf_Time =  Time.time;
	}

	public override void OnEntryAnimationCompleted()
	{
	}

	public override void OnExitAnimationCompleted()
	{
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		SoundHandler.instance.ButtonClick ();  
		if(item.name == "Pay")
		{
		}
		if(item.name == "No")
		{
			GameHandler.instance._MainScreenManager.EnableInput ();
			GameHandler.instance._SubScreen.EnableInput ();
			Destroy(this.gameObject);
		}
	}//End of OnSelectedEvent
	
	private void ChangeColor(){

		// Checks elapsed time against the last flip, so with an interval of 1 the colour changes
		// at most about once a second, whatever the frame rate.
		if (Time.time - mf_Time > mf_TimeIntervalForTextColor) 
		{
			mf_Time = Time.time;//Resetting timer
			switch (_eColor) {
			case eColor.White:
				_RaceFinishTime.color = Color.red;
				_eColor = eColor.Red;
				break;
			case eColor.Red:
				_RaceFinishTime.color = Color.white;
				_eColor = eColor.White;
				break;
			default:
				break;	
			}		
		}
	}//End of ChangeColor

}//End Of Class
