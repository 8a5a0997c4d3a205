/*
 * Holds hand-effect objects and a 3-second default interval, and records the time when Start runs.
 */
using UnityEngine;

public class TutorialsManager : MonoBehaviour {

	public GameObject[] _HandEffect;

	public float _TimeInterval = 3.0f;

	float mfTime;

	int Count;

	// Use this for initialization
	void Start () {
	
		mfTime = Time.time;
	}
}
