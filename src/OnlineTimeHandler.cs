using UnityEngine;

public class OnlineTimeHandler : MonoBehaviour 
{


	public float[] _TrackRaceTime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
