/*
 * Orbits this object around a reference horse. Before the start it circles at _Speed degrees per
 * second. After the start it waits until TimeHandler's total game time passes _TimeInterval, then
 * keeps circling while sinking along its local y axis. Each time it is enabled it first snaps to
 * the reference camera's pose.
 */
using UnityEngine;

public class TestCamera : MonoBehaviour
{
    [SerializeField]
    Transform _ReferenceHorse;
    [SerializeField]
    Transform _ReferenceCamera;

    Vector3 mv_HorsePrePosition;

    [SerializeField]
    float _TimeInterval = 3f;
    [SerializeField]
    float _Speed = 20f;
    [SerializeField]
    float _RotationSpeed = 0.66f;
	float mf_Time;

    public CameraType _CameraType;

    public enum CameraType
    {
        NotStart,
        Start
    }

    void Start()
    {
        mv_HorsePrePosition = _ReferenceHorse.position - transform.position;
    }

    void Update()
    {
        if (_CameraType == CameraType.NotStart)
        {
            transform.RotateAround(_ReferenceHorse.position, Vector3.up, _Speed * Time.deltaTime);
        }
        else if (_CameraType == CameraType.Start)
        {
            if (TimeHandler.instance._TotalGameTime > _TimeInterval)
            {
                transform.RotateAround(_ReferenceHorse.position, Vector3.up, _Speed * Time.deltaTime);
                // With the defaults 20 and 0.66 the camera drops 13.2 units per second while it
                // turns 20 degrees per second.
                transform.Translate(0, -_Speed * _RotationSpeed * Time.deltaTime, 0);
            }
        }
    }

    void OnEnable()
    {
        transform.position = _ReferenceCamera.position;
        transform.eulerAngles = _ReferenceCamera.eulerAngles;
    }
    void OnDisable()
    {
  
    }
}
