/*
 * Once game time passes 3 seconds, places the camera 100 units out from the midpoint between the
 * horses at indices 0 and 7, along the line joining them. It keeps the camera's own height and
 * turns it to look at that midpoint.
 */
using UnityEngine;

public class NewCameraRotation : MonoBehaviour {

	public AIParent _AIParent;
	public GameObject _CameraReferencePoint;
	public Vector3 _Point;
	Transform mt_Transform;
	void Start () {
		mt_Transform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(TimeHandler.instance._TotalGameTime > 3)
		{
			_Point = (_AIParent._HorseGameObjectSpeedArrray[0].transform.position +  _AIParent._HorseGameObjectSpeedArrray[7].transform.position) / 2;
			_CameraReferencePoint.transform.position = _Point;
			// Aligning the reference point's right axis with the line from horse 0 to horse 7
			// makes the offset below run along that line.
			_CameraReferencePoint.transform.right = _AIParent._HorseGameObjectSpeedArrray[7].transform.position - _AIParent._HorseGameObjectSpeedArrray[0].transform.position;
			Vector3 ourVector = _CameraReferencePoint.transform.position + (_CameraReferencePoint.transform.right * 100);
			mt_Transform.position = new Vector3(ourVector.x, transform.position.y, ourVector.z);
			mt_Transform.LookAt(_CameraReferencePoint.transform.position);
		}
		
	}
}
