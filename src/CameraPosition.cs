/*
 * Keeps this object at the fixed distance and direction from _Horse measured in Start, updating
 * its position every frame and leaving rotation alone.
 */
using UnityEngine;

public class CameraPosition : MonoBehaviour {

	float mDistance;
	Vector3 mDistanceDir;
	public Transform _Horse;
	Transform mt_Transform;
	void Start () {
		mDistance = (transform.position - _Horse.position).magnitude;
		mDistanceDir = (transform.position - _Horse.position).normalized;
		mt_Transform = transform;
	}
	
	void Update () {
		mt_Transform.position = _Horse.position + mDistance * mDistanceDir;
	}
}
