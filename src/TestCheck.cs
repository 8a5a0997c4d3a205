/*
 * Holds tuning values for one horse's movement, speed and camera mode. Start picks a random period
 * from the speed range and records the start time, starting direction, cached transform and
 * starting height.
 */
using UnityEngine;

public class TestCheck : MonoBehaviour {

    public      enum RotateType { AI, PathOnly }
    public enum AI_With_Camera {  AI, CameraAI }
    public      enum HorseMovement              { None,Right,Left }

    public Transform center;  
    public float   angle;

    public RotateType       _RotateType;

    public float            x,z;

    public Transform[]      _OtherAi;
    public AIPathHandler[]   _AIPathHandler;
    public int              PathValue;

    private float           mfTime;
    private float           mf_Distance;
    private float           _Distance;

    [SerializeField]
    Transform           _Horse;
    public int          _RunningPathvalue;

    public float        radiusX = 5f;
    public float        radiusY = 5f;
    public float         period  = 6f;
    public float         _Multiplyer;

    public float        _TimeInterval = 1f;

    public int           _DummyHorseValue = -1;

    private float           mfStartSpeedTime;



    public HorseMovement _HorseMovement;

    float SaveYValue;

    public float _MinSpeed = 80, _MaxSpeed = 85;
    Vector3       mf_Position;
    Transform     mf_Transform;
    float         mf_RightTime;

    public int    TextX = 2000, TestY = 1000;
    public int    xx =  1;
    public float _TimeIntervalForChangeSpeed = 10;
    public AI_With_Camera _AI_With_Camera;
	
	 void Start () 
     {
         // A speed between 80 and 85 is divided by 800; for example, 82 gives a period of 0.1025.
         period = Random.Range(_MinSpeed, _MaxSpeed) /800;  
         mfStartSpeedTime = Time.time;
         _HorseMovement = HorseMovement.Left;
         mf_Transform   = transform;
         // The starting height is kept so that later moves can hold the horse at its original y.
         SaveYValue     = transform.position.y;
	}
}
