/*
 * Holds start-time and minute and second arrays for online races, and publishes itself as the
 * static instance in Start.
 */
using UnityEngine;

public class TimeOnlineManager : MonoBehaviour {

	int mTime;
	public int[] _GameStartTime;

	public int[] _TimeMin;
	public int[] _TimeSec;

	public static TimeOnlineManager instance;
	// Use this for initialization
	void Start () {
		instance = this;

	}
}
