/*
 * Steers this object's Rigidbody around a loop of waypoints, shifted sideways by lane, at a speed
 * derived from a horse's screen position and AIPathHandler values.
 */
using UnityEngine;

public class CameraMovementManager : MonoBehaviour {
	[SerializeField] Transform _AiHorse;
	public Transform _RotationObject;
	[SerializeField] Transform[] _WavePoint;
	float currentRotationAngle;
	float mfSpeed;
	float mfTimNew;

	public AIPathHandler _AIPathHandler;
	public int _WavePointValue = 1;
	public Transform _AI;
	public Camera _Camera;
	public AIParent _AIParent;
	float x;
	public float _AIvalue = 1;
	void Start () 
	{
	}
	void Update () {
		if(Time.time > 1)
		{
			_AI = _AIParent._HorseGameObjectSpeedArrray[7].transform;
			Vector3 lvPoint = _Camera.WorldToScreenPoint(_AI.position);
			print(lvPoint.x);
			// x = 900 + screen x / 3, so a horse at pixel 300 gives 1000.
			x = 900 + (lvPoint.x / 3);
		}
		// Speed is recomputed only every 3 seconds as ((18 × _Multiplier × _AIvalue) + 1) × period
		// × x, so a zero multiplier leaves period × x.
		if(Time.time - mfTimNew> 3)
		{
			mfTimNew = Time.time;
			 mfSpeed = ((18 * _AIPathHandler._Multiplier * _AIvalue) + 1) * _AIPathHandler.period * x ;
		}
		
		if(TimeHandler.instance._TotalGameTime < 3)
		{
			return;
		}
		// The target lies 5 × (_AIvalue − 1) units along the waypoint's right axis, which is 10
		// units for an _AIvalue of 3.
		Vector3 tDirection = (_WavePoint[_WavePointValue].position + (5 * (_AIvalue - 1) * _WavePoint[_WavePointValue].right) - transform.position).normalized;
		if(Vector3.Distance(_WavePoint[_WavePointValue].position + (5 * (_AIvalue - 1) * _WavePoint[_WavePointValue].right), transform.position) > 5)
		{
			Quaternion _newDirecton = Quaternion.Euler(0, currentRotationAngle , 0);
			transform.GetComponent<Rigidbody>().velocity = mfSpeed * tDirection;
			_RotationObject.forward = transform.GetComponent<Rigidbody>().velocity;
			Quaternion _QuaternionAngle = Quaternion.Euler(_RotationObject.eulerAngles.x, _RotationObject.eulerAngles.y- 90, _RotationObject.eulerAngles.z); 
			transform.rotation = Quaternion.Slerp(transform.rotation, _QuaternionAngle, ( Time.deltaTime * 0.5f));
		}
		else
		{
			// Within 5 units, the next waypoint is taken. After 75 it wraps to 1, so the array
			// needs at least 76 entries and index 0 is never targeted.
			if(_WavePointValue == 75)
			{
				_WavePointValue = 1;
			}
			else
			{
				_WavePointValue = _WavePointValue + 1;
			}
			
		}
	}
}
