/*
 * Holds the lane-keeping state for a group of horses, each driven by an AIPathHandler that runs on
 * an elliptical path set by radiusX and radiusY. Start reads radii from the first and seventh path
 * handlers and the total game time. The private helpers do three things: map a handler's radius to
 * a running-path number, widen one horse's lane when it is ahead on angle but slower, and rank the
 * horses by their current angle.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class AIParent : MonoBehaviour
{
    [SerializeField] private GameObject[] AI;
    [SerializeField] private AIPathHandler[] AIObject;
    private float radiusX, radiusY;
    public GameObject[] _HorseGameObjectAngle, _HorseGameObjectSpeed;
    public float[] _HorseSpeed, _HorseAngle;
    public int[] _HorsePosition;

    public GameObject[] _HorseGameObjectAngleArrray, _HorseGameObjectSpeedArrray;
    public float[] _HorseSpeedArray, _HorseAngleArray;
    public int[] _HorsePositionArray;
    private float mfMaxRadiusX, mfMaxRadiusY;

    public float _TimeIntervalToChangeCamera = 1;
    private void Start()
    {
        radiusX = AIObject[0].radiusX;
        radiusY = AIObject[0].radiusY;
        // AIObject must hold at least seven handlers, or this indexing throws.
        mfMaxRadiusX = AIObject[6].radiusX;
        mfMaxRadiusY = AIObject[6].radiusY;
        // TimeHandler.instance must already be set when Start runs.
        mf_Time = TimeHandler.instance._TotalGameTime;
    }
    public Transform _Camera;

    private float mf_Time;
    private void EUpdate()
    {
    }
    private void AddAccordingToPosition()
    {
        for (int m = 0; m < AIObject.Length; m++)
        {
            // The cast drops the fraction, so 405.9 becomes 405 and sets the path value to 2. A
            // radius between the steps, such as 402, matches no case and leaves the path value
            // unchanged.
            switch ((int)AIObject[m].radiusX)
            {
                case 400:
                    AIObject[m]._RunningPathvalue = 1;
                    break;
                case 405:
                    AIObject[m]._RunningPathvalue = 2;
                    break;
                case 410:
                    AIObject[m]._RunningPathvalue = 3;
                    break;
                case 415:
                    AIObject[m]._RunningPathvalue = 4;
                    break;
                case 420:
                    AIObject[m]._RunningPathvalue = 5;
                    break;
                case 425:
                    AIObject[m]._RunningPathvalue = 6;
                    break;
                case 430:
                    AIObject[m]._RunningPathvalue = 7;
                    break;
                case 435:
                    AIObject[m]._RunningPathvalue = 8;
                    break;
            }
        }
    }
    [SerializeField] private float _TimeIntervalForCameraShift = 2;
    private void ShiftToLane()
    {
        // The nested loops visit each pair (a, j) with a < j once, so all five arrays used here
        // need at least eight entries.
        for (int a = 0; a < 7; a++)
        {
            for (int j = a + 1; j < 8; j++)
            {
                // A horse whose angle is greater but whose period is smaller than the other's
                // makes the other horse move outward. Equal angles change nothing.
                if (_HorseGameObjectAngle[a].GetComponent<AIPathHandler>().angle > _HorseGameObjectAngle[j].GetComponent<AIPathHandler>().angle)
                {
                    if (_HorseGameObjectSpeed[a].GetComponent<AIPathHandler>().period < _HorseGameObjectSpeed[j].GetComponent<AIPathHandler>().period)
                    {
                        // The radius grows by 5 units per second, for example about 0.083 per pair
                        // in one frame at 60 fps, so the lane widens slowly while the condition
                        // holds.
                        AIObject[j].radiusX += (5 * Time.deltaTime);
                        AIObject[j].radiusY += (5 * Time.deltaTime);
                    }
                }
                if (_HorseGameObjectAngle[a].GetComponent<AIPathHandler>().angle < _HorseGameObjectAngle[j].GetComponent<AIPathHandler>().angle)
                {
                    if (_HorseGameObjectSpeed[a].GetComponent<AIPathHandler>().period > _HorseGameObjectSpeed[j].GetComponent<AIPathHandler>().period)
                    {
                        AIObject[a].radiusX += (5 * Time.deltaTime);
                        AIObject[a].radiusY += (5 * Time.deltaTime);
                    }
                }
            }
        }
    }
    [SerializeField] GameObject[] _CameraGameObjectFirst, _CameraGameObjectSecond, _CameraGameObjectThird, _CameraGameObjectFourth;
    [SerializeField] Transform _CameraNew;
    private float mF_TimeForCamera;
    [SerializeField] private float _TimeIntervalCamera = 5;

    [SerializeField] private GameObject _StartCamera;
    public CameraValue _CameraValue;
    public CameraTypeValue _CameraTypeValue;


    private float mf_MainCameraMag;
    private Vector3 mv_MainCameraDir;
    private float mf_TimeCameraShift;
    public GameState _GameState;

    public enum GameState
    {
        Running,
        ToBeComplete,
        Finish,
        LevelComplited
    }
    public enum CameraValue
    {
        None,
        First,
        Second,
        Third,
        Fourth,
        Five,
        Six,
        Seven,
    }

    public enum CameraTypeValue
    {
        First,
        Second,
        Third,
        Fourth
    }


    private float mDummyTime;

    /// <summary>
    /// Copies each handler's _ActualAngle into both arrays, then sorts one copy so that slot i
    /// holds the i-th smallest angle.
    /// </summary>
    void SaveAngle()
    {
        for (int i = 0; i < _HorseAngleArray.Length; i++)
        {
            _HorseAngleArray[i] = AIObject[i]._ActualAngle;
            _HorseAngle[i] = _HorseAngleArray[i];
        }
        Array.Sort(_HorseAngle);

        // The loop maps each sorted angle back to its horse. For angles [30, 10, 20], slot 0 gets
        // object 1, slot 1 gets object 2 and slot 2 gets object 0. With duplicate angles, the
        // later index j wins.
        for (int i = 0; i < _HorseAngle.Length; i++)
        {
            for (int j = 0; j < _HorseAngle.Length; j++)
            {
                if (_HorseAngle[i] == _HorseAngleArray[j])
                {
                    _HorseGameObjectAngleArrray[i] = _HorseGameObjectAngle[j];
                }
                // _HorseSpeed and _HorseSpeedArray are not filled here, so this match uses
                // whatever values they already hold.
                if (_HorseSpeed[i] == _HorseSpeedArray[j])
                {
                    _HorseGameObjectSpeedArrray[i] = _HorseGameObjectSpeed[j];
                }
            }
        }
    }
}
