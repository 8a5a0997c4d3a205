/*
 * Places the camera at the first waypoint on start, faces it away from the center point, and takes
 * the second waypoint as its target.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestingCamera : MonoBehaviour {


	public Transform[] _WayPoints;
	public Transform _Centerpoint;
	
	public Transform _TCamera;
	public Transform mTPivotPoint;
	public Transform mTTargetPoint;
	public float _Speed;
	public float _Radius ;
	int miCurrentWayPointNo;
	float currentAngle = 0;
	bool mbIscircularPath;

	void Start () {

		// Waypoint numbers count from one, so each array index is the number minus one; at least
		// two waypoints are needed.
		miCurrentWayPointNo = 1;
		_TCamera.position = _WayPoints [miCurrentWayPointNo - 1].position;

		_TCamera.forward = _TCamera.position- _Centerpoint.position;
		miCurrentWayPointNo ++;
		mTTargetPoint = _WayPoints [miCurrentWayPointNo - 1];

	}

}
