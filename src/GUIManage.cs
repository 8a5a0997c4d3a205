/*
 * On every launch after the first, loads the saved accelerometer value into the horse controls. In
 * Update it switches from the secondary camera to the main camera once _TimeInterval has passed
 * while the state is OFF.
 */
using UnityEngine;

public class GUIManage : MonoBehaviour {

	public enum CameraEnableDisable
	{
		ON,
		OFF
	}

	public HorseMovementControls _HorseMovementControls;

	public GUIText _SpeedText;

	public GUIText _SteminaText;

	[SerializeField] private float _TimeInterval = 2f;

	public float _TimeIntervalCamera = 5f;

	[SerializeField] private GameObject _MainCamera;

	[SerializeField] private GameObject _SecondaryCamera;

	public CameraEnableDisable _CameraEnableDisable;

	private float mf_Time;

	private float  mf_TimeCamera;

	public GameObject[] _Camera;

	public float hSliderValue;
	 
	void Start () 
	{
		// On the first launch nothing is saved yet, so the inspector value is kept.
		if(PlayerPrefs.GetInt("FirstLoad") == 0)
		{
			PlayerPrefs.SetInt("FirstLoad", 1); 
		}

		else
		{ 
			_HorseMovementControls.AccelerometerValue = PlayerPrefs.GetFloat("Accelorometervalue");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Time.time - mf_TimeCamera > _TimeIntervalCamera)
		{
			mf_TimeCamera = Time.time;

			int mi_Value = Random.Range(0, 3);
		}

		// mf_Time is never set, so this measures from game start. Setting the state to ON makes
		// the switch happen once unless other code sets it back to OFF.
		if(Time.time - mf_Time > _TimeInterval && _CameraEnableDisable == CameraEnableDisable.OFF)
		{
			_CameraEnableDisable = CameraEnableDisable.ON;

			_MainCamera.SetActive(true);
			_SecondaryCamera.SetActive(false);
		}
	}
}
