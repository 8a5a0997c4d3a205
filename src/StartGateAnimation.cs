/*
 * Opens one start-gate half after race time passes _TimeInterval, and plays the start sounds once
 * through SoundHandler.
 */
using UnityEngine;

public class StartGateAnimation : MonoBehaviour {


    public      enum GateType {Left,Right}

    public GateType _GateType;

    [SerializeField]
    private              float           _TimeInterval = 2.5f;
    [SerializeField]
    private float        _RotationSpeed = 300;
    /// <summary>
    /// mf_Time is never assigned, so it stays 0 and the gates open once race time exceeds 2.5
    /// seconds with the default interval.
    /// </summary>
    private float        mf_Time;

    public bool _GameStartGateSound;
    [SerializeField]
    Transform _GaloopSound;
    Transform mt_Transform;
	
    void Start ()
    {
        if (_GameStartGateSound)
            SoundHandler.instance.GameStartCheerSound();

        mt_Transform = transform;

	}
	
	void Update ()
    {
        // Race time only grows in the GameStart state, so the gates wait while the game is paused.
        if (TimeHandler.instance._TotalGameTime - mf_Time > _TimeInterval)
        {
            if (_GameStartGateSound)
            {
                SoundHandler.instance.GameStartGateSound();
                // Clearing the flag makes the gate, gallop and idle sounds play only on the first
                // frame that passes the interval.
                _GameStartGateSound = false;
                SoundHandler.instance.GameGaloopSoundPrefab();
                SoundHandler.instance.GameIdleSoundPrefab();

            }


            switch (_GateType)
            {
                case GateType.Left:
                    // The left gate turns until its y angle reaches 90, and the right gate until
                    // its y angle drops to 90. Destroy(this) then removes only this script, so the
                    // gate stays in its open pose.
                    if (mt_Transform.eulerAngles.y < 90)
                    {
                        mt_Transform.Rotate(0, 0, (_RotationSpeed) * Time.deltaTime);
                    }
                    else
                        Destroy(this);

                    break;
                case GateType.Right:
                    if (mt_Transform.eulerAngles.y > 90)
                    {
                        mt_Transform.Rotate(0, 0, (_RotationSpeed) * Time.deltaTime);
                    }
                    else
                        Destroy(this);
                    break;
            }

        }
	}
}
