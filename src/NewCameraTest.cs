/*
 * Chases the horse at _AI[_AiValue - 1], keeping the offset from _Horse measured in Start and
 * moving at most _Speed units per second. At game over it instead slides only along z toward the
 * finish line.
 */
using UnityEngine;

public class NewCameraTest : MonoBehaviour {

	public GameObject _Horse;
	[SerializeField] float _Speed = 1000;
	Vector3 mvCameraDirection;
	float mfCameraDistance;
	public AIParent _AIParent;
	[SerializeField] Transform[] _AI;
	public int _AiValue;
	Transform _transform;
	public bool EnableTrackOnGUI;
	public Transform _FinishLine;
	Vector3 CameraPositionAtGameOver;
	void Start () {
		_transform = transform;
		mvCameraDirection = (_transform.position - _Horse.transform.position).normalized;
		mfCameraDistance = Vector3.Distance(_transform.position, _Horse.transform.position);
	}
	void OnEnable()
	{
	}
	
	// Update is called once per frame
	void Update () {
		if(GameHandler.instance._GameState == GameHandler.GameState.ReadyToGameOver || GameHandler.instance._GameState == GameHandler.GameState.GameOver)
		{
			// Keeps x and y and moves 15 units per second toward the finish line's z.
			CameraPositionAtGameOver.Set(_transform.position.x, _transform.position.y, _FinishLine.position.z);
			_transform.position = Vector3.MoveTowards(_transform.position, CameraPositionAtGameOver, 15 * Time.deltaTime);
		}
		else
		{
			// _AiValue must be between 1 and _AI.Length; CameraChangemanager sets it from the race
			// positions.
			_transform.position = Vector3.MoveTowards(_transform.position, _AI[_AiValue-1].position + mvCameraDirection * mfCameraDistance, _Speed * Time.deltaTime);
		}
	}
}
