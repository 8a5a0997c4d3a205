/*
 * Drives one race horse along a looped chain of waypoint transforms, offset sideways into its own
 * lane, and feeds its speed from per-horse speed tables. Start fixes the lane offset, the first
 * target and the speed factor, and subscribes to the static EventManager events. FixedUpdate then
 * turns and moves the transform each physics step, and on a timer advances through a speed table
 * into period, which becomes _Speed. Update forces _Speed to a fixed value in the end states, and
 * FixedUpdate stops writing it then.
 */
using UnityEngine;
using System.Collections;

public class AIPathHandler : MonoBehaviour 
{
	public float radiusX = 5.0f;
	public float radiusY = 5.0F;
	public float period = 6.0f;
	public float _TimeInterval = 1; 

	#region Variables

	public Transform center;

	public float angle;

	public enum RotateType
	{
		AI,
		PathOnly
	}
	public RotateType _RotateType;

	public int TextX = 2000;
	public int TestY = 1000;

	public float x;
	public float z;

	public float _MinSpeed = 80;
	public float _MaxSpeed = 85;
	
	public int PathValue;

	private float mfTime;

	public float _TimeIntervalForChangeSpeed = 10;
	public float _TimeIntervalForChangeSpeedOnline = 1;
	
	
	private float mf_Distance;
	private float _Distance;
	
	#endregion
	
	[SerializeField]
	private Transform _Horse;
	
	public int _RunningPathvalue;

	public float[] _HorseMinSpeed;
	public float[] _HorseMaxSpeed;
	
	private float SaveYValue;
	private Vector3 mf_Position;
	private Transform mf_Transform;
	private float mf_RightTime;
	
	public float _MaxAngleGame = 360;
	
	[SerializeField]
	private float _MinRightMoveTime = 1;
	
	private float mfStartSpeedTime;
	
	public float mf_DummyValue = 4000;
	
	private float ActualValue = 900;

	public enum AI_With_Camera
	{
		AI = 0,
		CameraAI,
	};
	public AI_With_Camera _AI_With_Camera;
	[SerializeField]
	float mfValueForYComponent;
	
	#region VariablesMovement
	
	public enum HorseMovement
	{
		None = 0,
		Right,
		Left
	};
	
	public float _ChangeInPeriod = 0.8f;
	public float _ExtraChangeInPeriod;
	
	[SerializeField]
	private float _ErrorCorrectionMul = 1.5f;
	
	[SerializeField]
	private float _LeftMovementSpeed = 0.25f;
	
	[SerializeField]
	private float _RightMovementSpeed = 0.25f;
	
	public enum Segment
	{
		First = 0,
		Second,
		Third,
		Fourth,
		Fifth,
		
	};
	
	public Segment _Segment;
	public HorseMovement _HorseMovement;
	/// <summary>
	/// Divides raw table speeds into period. A table value of 84 gives 0.105, which FixedUpdate
	/// multiplies by 1000 for a _Speed of 105.
	/// </summary>
	private float mfMultiplierDevider = 800;
	#endregion
	public AIHandler _AIHandler;
	
	[SerializeField]
	private int _HorseNumber;
	public int _StartValue;
	
	public AIDataRandomHandler _AIDataRandomHandler;
	
	public AIParent _AiParent;
	
	public enum eState
	{
	   First = 0, 
	   Second,
	   Third,
	   Fourth
		
	}
	
	public eState _eState;
	
	public Transform _Center1;
	
	public Transform _Center2;

	[SerializeField]
	private Transform[] _WavePoint;

	float wantedRotationAngle;
	float currentRotationAngle;

	public Transform _RotationObject;
	private Vector3 mv_Rotation = new Vector3();
	
	private float mfTimNew;

	public float _Speed;
	public float _ActualSpeed;
	
	public string _Name;

	[SerializeField]
	private float mfPreAngle;
	private float mfPostAngle;
	
	public float _ActualAngle;
	
	public bool _OneRotation;
	
	[SerializeField]
	private Transform _Cube;
	
	[SerializeField]
	private Transform _Reference;
	
	[SerializeField]
	private float _Angle = 200;
	
	private Transform _transform;
	
	Quaternion target;
	Quaternion currentRotation;
	Vector3 direction;
	Vector3 testing;
	
	[SerializeField]
	private GameObject _Particles;
	
	private Vector3 mTargetPosition;

	float test;
	
	int count;
	
	Vector3 mVectorDirection;
	
	[SerializeField]
	private float _MinAiPathValue = 1;
	
	[SerializeField]
	private float _MaxAiPathValue = 13;
	
	[SerializeField]
	private int _MaxHorseWavePointPosition = 75;
	
	[SerializeField]
	private int _Multipler = 5;
	
	public float _SpeedForBar;
	
	public int _AIHorseValue;
	
	public Transform[] _ReferencePoint;
	
	private float mTotalDistance1;
	private float mTotalDistance2;
	private float mTotalDistance3;
	private float mTotalDistance4;
	
	public Transform _NewReference;
	public Transform _NewReference2;
	
	private float mTime;
	
	[SerializeField]
	private float _TimeIntervalForPositionCheck;

	private float mf_ValueAfterMul;
	public float _MinWavePointDistance = 10;
	public float _MaxAngle = 90;

	private float mMul = 1;

	[SerializeField]
	private float mf_ErrorCprrectionValue = 0.718f;
	
	[SerializeField]
	private float rotationDamping = 3;

	[SerializeField]
	public int _MinSpeedTest = 51;
	[SerializeField]
	public int _MaxSpeedTest = 56;
	
	private float mfValue = 0.2f;
	
	public float _Multiplier = 1; 

	#region Start_update

	void Start()
	{

		// Extra speed fraction for this lane. With _AIvalue 3 it is 3 * 0.718 / 125 = 0.017232, so
		// the horse moves at about 1.017 times _Speed.
		mf_ValueAfterMul = _AIvalue * mf_ErrorCprrectionValue / 125;
		mf_Transform = 	transform;
		// Starting period is 80 to 85 divided by 800, about 0.1 to 0.106. _Speed keeps its
		// inspector value until FixedUpdate first converts period.
		period = Random.Range(_MinSpeed, _MaxSpeed) / mfMultiplierDevider;
		mfStartSpeedTime = Time.time;
		_HorseMovement = HorseMovement.Left;
		SaveYValue = 	transform.position.y;
		mfTimNew = Time.time;
		_transform = transform;
		testing = _transform.position;
		_WavePointValue = 1;
				
		mTargetPosition =  _WavePoint[_WavePointValue].position + _Multipler * (_AIvalue - 1) * _WavePoint[_WavePointValue].right;
		_AIHorseValue = (int)_AIvalue;
		
		// These are static events, so GameQuit, GameOver and OnDestroy detach them; otherwise the
		// events would keep calling this component after it is gone.
		EventManager.GameStart += GameStart;
		EventManager.GamePause += GamePause;
		EventManager.GameQuit += GameQuit;
		EventManager.GameOver += GameOver;
		
		mfLoopCompletedSpeed = _AIDataRandomHandler._MaxValue + 5;
		
	}
	
	void Update()
	{	
		SpeedAnimationAfterGameOver();
	}

	#endregion
	private float mfLoopCompletedSpeed = 55;
	#region Fixed_update
	public int _WavePointValue = 1;
	public float _AIvalue = 1;
	void FixedUpdate()
	{			
		// Until TimeHandler's total game time reaches 6 there is no steering, movement or speed
		// change.
		if(TimeHandler.instance._TotalGameTime < 6)
		{
			return;
		}
		
		///Assine New Point Assine New Ref
		///Rotate the gameobject towards new ref
		///Moccve the horse towards the wave point
		
		if(Vector3.Distance(mTargetPosition , _transform.position) < _MinWavePointDistance)
		{
			
			// The current target has been reached. At the last index the route wraps to waypoint
			// 0, otherwise it moves on by one; both branches then turn and step the same way.
			if(_WavePointValue == _MaxHorseWavePointPosition)
			{
				_WavePointValue = 0; 
				mTargetPosition =  _WavePoint[_WavePointValue].position + _Multipler * (_AIvalue - 1) * _WavePoint[_WavePointValue].right;
				
				direction = mTargetPosition - _transform.position;
				// _RotationObject acts as a helper: pointing its forward at the target gives the
				// wanted heading, which is read back as a quaternion.
				_RotationObject.forward = direction;
				mv_Rotation = mTargetPosition - _transform.position;
				target = Quaternion.Euler(_RotationObject.eulerAngles.x , _RotationObject.eulerAngles.y  , _RotationObject.eulerAngles.z);
				// Slerp by 10 * deltaTime eases the turn. With a 0.02 s step, each call covers 20%
				// of the remaining angle.
				_transform.rotation = Quaternion.Slerp(_transform.rotation , target , 10 * Time.deltaTime);
				// MoveTowards never overshoots. Each step covers _Speed * (1 + mf_ValueAfterMul) *
				// deltaTime, e.g. 105 * 1.017 * 0.02 ≈ 2.14 units, or less if the target is
				// closer.
				_transform.position = Vector3.MoveTowards(_transform.position , mTargetPosition , (_Speed + _Speed * mf_ValueAfterMul) * Time.deltaTime);
			}
			else
			{
				_WavePointValue++;
				mTargetPosition =  _WavePoint[_WavePointValue].position + _Multipler * (_AIvalue - 1) * _WavePoint[_WavePointValue].right;
				
				direction = mTargetPosition - _transform.position;
				_RotationObject.forward = direction;
				mv_Rotation = mTargetPosition - _transform.position;
				target = Quaternion.Euler(_RotationObject.eulerAngles.x , _RotationObject.eulerAngles.y  , _RotationObject.eulerAngles.z);
				
				_transform.rotation = Quaternion.Slerp(_transform.rotation , target , 10 * Time.deltaTime);
				
				_transform.position = Vector3.MoveTowards(_transform.position , mTargetPosition , (_Speed + _Speed * mf_ValueAfterMul) * Time.deltaTime);
			}
		}
		else
		{
			target = Quaternion.Euler(_RotationObject.eulerAngles.x , _RotationObject.eulerAngles.y  , _RotationObject.eulerAngles.z);
			_transform.rotation = Quaternion.Slerp(_transform.rotation , target , 10 * Time.deltaTime);
			_transform.position = Vector3.MoveTowards(_transform.position , mTargetPosition , (_Speed + _Speed * mf_ValueAfterMul) * Time.deltaTime);
		}
		
		
		if(Time.time - mfStartSpeedTime > _TimeIntervalForChangeSpeed)
		{
			
			mfStartSpeedTime = Time.time;
			
			if(Probability.instance._ByProbability)
			{
				
				// The bound comes from entry 0's table, but the value is read from entry
				// _HorseNumber, so that table needs at least as many values. At the last index,
				// the last value is reused.
				if(_StartValue < _AIHandler._AIData[0]._AISpeed.Length - 1)
				{
				_StartValue++;
				period = _AIHandler._AIData[_HorseNumber]._AISpeed[_StartValue] / mfMultiplierDevider;
				}
				else
				{
				period = _AIHandler._AIData[_HorseNumber]._AISpeed[_StartValue] / mfMultiplierDevider;
				}
			}
			else
			{
				
				if(_StartValue < _AIHandler._AIData[0]._AISpeedNew.Length - 1)
				{
				_StartValue++;
				period = _AIHandler._AIData[_HorseNumber]._AISpeedNew[_StartValue] / mfMultiplierDevider;
				}
				else
				{
				period = _AIHandler._AIData[_HorseNumber]._AISpeedNew[_StartValue] / mfMultiplierDevider;
				}
				
			}

		// This is nested in the timer block, so _Speed is refreshed only on a step where the speed
		// interval has passed and over 2 seconds have passed since the last refresh. With the 10
		// second default, the second check always holds.
		if(Time.time - mfTimNew > 2)
		{
				
			mfTimNew = Time.time;
				
				if(GameHandler.instance._GameState != GameHandler.GameState.GameOver && GameHandler.instance._GameState != GameHandler.GameState.ReadyToGameOver)
				{
					_Speed = period * 1000 ;
				}
				
				_ActualSpeed = period * 1000;
				
			}
		}
		
	}

	#endregion

	#region GameCallBacks

	public void GameStart()
	{
		// Particles switch on 5 seconds after the start event, unless the component is destroyed
		// or its GameObject is deactivated first.
		StartCoroutine(MyCoroutine());
	}

	IEnumerator MyCoroutine()
	{
		yield return new WaitForSeconds(5);
		_Particles.SetActive(true);
	}

	public void GamePause()
	{

	}

	public void GameQuit()
	{
		// Removing a handler that is no longer attached has no effect, so GameQuit can follow
		// GameOver or run again from OnDestroy.
		EventManager.GameStart -= GameStart;
		EventManager.GamePause -= GamePause;
		EventManager.GameOver -= GameOver;
		EventManager.GameQuit -= GameQuit;
	}
	
	public void GameOver()
	{
		EventManager.GameStart -= GameStart;
		EventManager.GamePause -= GamePause;
		EventManager.GameQuit -= GameQuit;
		EventManager.GameOver -= GameOver;
	}
	
	void OnDestroy()
	{
		GameQuit();
	}
	
	public void SpeedAnimationAfterGameOver()
	{
		switch(GameHandler.instance._GameState)
		{
			case GameHandler.GameState.ReadyToGameOver :
				_Speed = 15.0f;	
				break;
			case GameHandler.GameState.GameOver :
				_Speed = 15.0f;	
				break;
			
		}
	}
	
	#endregion

	
	/// <summary>
	/// Builds _ActualAngle as a running total over track segments. Each segment adds a distance or
	/// angle term, scaled by 10 or more, to the sums kept from earlier segments.
	/// </summary>
	private void HorseAngle()
	{
		switch(_Segment)
		{
			case Segment.First :
				
			
				mTotalDistance1 = Vector3.Distance(_transform.position , _ReferencePoint[3].position) * mMul;
				_ActualAngle = mTotalDistance1;
				break;
			
			case Segment.Second :
				mfPreAngle = 10000 - _transform.eulerAngles.y * 10;
				_ActualAngle = mfPreAngle + mTotalDistance1;	
				break;
				
			case Segment.Third :
				// mMul keeps the last value set (10 here, 100 in Fifth), so a later First segment
				// also scales by it.
				mMul = 10;
				mTotalDistance3 = Vector3.Distance(_transform.position , _ReferencePoint[1].position) * mMul;
				_ActualAngle = mTotalDistance1 + mfPreAngle + mTotalDistance3;
				break;
				
			case Segment.Fourth :
				mfPostAngle = Vector3.Angle(_transform.position - _NewReference2.position , _ReferencePoint[2].position - _NewReference2.position) * 10;
				_ActualAngle = mTotalDistance1 + mfPreAngle + mTotalDistance3 + mfPostAngle;
				break;
				
			case Segment.Fifth :
				mMul = 100;
				mTotalDistance4 = Vector3.Distance(_transform.position , _ReferencePoint[3].position) * mMul;
				_ActualAngle = mTotalDistance1 + mfPreAngle + mTotalDistance3 - mfPostAngle + mTotalDistance4;
				break;
				
		
		}

	}

}
