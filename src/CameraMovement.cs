/*
 * Moves this object every frame so it keeps the distance and direction from _Player measured in
 * Start, following the player's position but not its rotation.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour {

	[SerializeField] Transform _Player; //Take player Transform
	float mfPlayerToCameraDistance;
	Vector3 mvCameraDirectionFromPlayer;
	Transform mfTransform;
	void Start()
	{
		mfTransform = transform;
		mvCameraDirectionFromPlayer = (mfTransform.position - _Player.position).normalized;
		mfPlayerToCameraDistance = Vector3.Distance(mfTransform.position, _Player.position);
	}
	void Update()
	{
		mfTransform.position = _Player.position + mfPlayerToCameraDistance * mvCameraDirectionFromPlayer;
	}
}
