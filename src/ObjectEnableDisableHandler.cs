/*
 * After _EnableDisableTimeInterval seconds of game time, hides the start point and shows the end
 * point for the current level.
 */
using UnityEngine;

public class ObjectEnableDisableHandler : MonoBehaviour {

	[SerializeField] float _EnableDisableTimeInterval = 20;
	[SerializeField] GameObject _StartPoint;
	[SerializeField] GameObject[] _EndPiont;
	float mfTime;
	bool mf_Activeted;
	// Use this for initialization
	void Start () {
		mfTime = TimeHandler.instance._TotalGameTime;
	}
	
	// Update is called once per frame
	void Update () {
		// mf_Activeted makes this switch happen only once.
		if(mf_Activeted == false && TimeHandler.instance._TotalGameTime - mfTime > _EnableDisableTimeInterval)
		{
			_StartPoint.SetActive(false);
			// Level 1 maps to index 0, so the array needs one entry per level.
			_EndPiont[OnlineGameHandler._GameLevelMode - 1].SetActive(true);
			mfTime = Time.time;
			mf_Activeted = true;
		}
	}
}
