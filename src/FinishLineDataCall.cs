/*
 * Counts laps for one racer. Passing "MiddlePoint" arms the count, and passing "FinishPoint" while
 * armed adds one lap and disarms it, so crossing the finish twice without the middle counts once.
 * For the player it also raises LevelManager's _RoundCompleted. When the lap count reaches
 * _TotalRoundCount, the racer's name is reported as a finisher and the object is deactivated.
 */
using UnityEngine;

public class FinishLineDataCall : MonoBehaviour {

	public enum RoundCountAdded
	{
		NO,
		YES
	}
	[SerializeField] private string _PlayerName;

	[SerializeField] private int mTotalRoundCount;

	public RoundCountAdded _RoundCountAdded;

	public bool _Player;
	// Use this for initialization
	void Start () {
	
	}
	

	void OnTriggerEnter(Collider other)
	{
		if(other.GetComponent<Collider>().name == "FinishPoint" && _RoundCountAdded == RoundCountAdded.YES)
		{
			mTotalRoundCount ++;

			if(_Player)
			{
				LevelManager.instance._RoundCompleted ++;
			}

			if(mTotalRoundCount == LevelManager.instance._TotalRoundCount)
			{
				DistanceTravelsByHorseManager.instance.SendNameToText(_PlayerName);

				// Deactivating the object stops any further triggers, so each racer is reported
				// once.
				gameObject.SetActive(false);
			}
			
			_RoundCountAdded = RoundCountAdded.NO;
		}
		
		if(other.GetComponent<Collider>().name == "MiddlePoint")
		{
			_RoundCountAdded = RoundCountAdded.YES;
		}
	}
}
