/*
 * Sizes two bar transforms every frame so their width follows values read from
 * _HorseMovementControls, and sets a round counter label once at Start. Start records each bar's
 * full width and x position. Update sets width to full width times a fraction and moves the bar
 * left by half the width it lost, so for a centred pivot the left edge stays where it began. For
 * example, with full scale 2, start x 0 and HorseSpeed at half of mfMaxSpeed, the scale becomes 1
 * and x becomes 0 - (1 - 0.5) = -0.5.
 */
using UnityEngine;

public class BarManager : MonoBehaviour {

	public HorseMovementControls _HorseMovementControls;

	private Vector3 StaminaScaleTemp;
	private Vector3 StaminabarPositionTemp;

	private Vector3 SpeedScaleTemp;
	private Vector3 SpeedPositionbarTemp;

	private float mfCompletedLoop;
	private float TotalLoop;

	[SerializeField] private Transform _StaminaBar;
	[SerializeField] private Transform _SpeedBar;

	[SerializeField] private GUIText _TotalLoopText;

	[SerializeField] private float mfStaminaBarScale;
	[SerializeField] private float mfStaminaBarFirstPosition;

	[SerializeField] private float mfSpeedBarScale;
	[SerializeField] private float mfSpeedBarFirstPosition;

	// Use this for initialization
	void Start () 
	{
		// These serialized fields are overwritten here, so each bar must be at full size when the
		// scene starts.
		mfStaminaBarScale = _StaminaBar.localScale.x;
		mfStaminaBarFirstPosition = _StaminaBar.position.x;

		mfSpeedBarScale = _SpeedBar.localScale.x;
		mfSpeedBarFirstPosition = _SpeedBar.position.x;

		// The total and the label are read once; later changes to _RoundCompleted do not reach the
		// label from this class.
		TotalLoop =  LevelManager.instance._TotalRoundCount ;

		_TotalLoopText.text = "Round " + LevelManager.instance._RoundCompleted.ToString() + "/" + TotalLoop.ToString();
	}
	
	// Update is called once per frame
	void Update ()
	{
		StaminaScaleTemp.Set(_HorseMovementControls.HorseSpeed * mfStaminaBarScale/_HorseMovementControls.mfMaxSpeed, _StaminaBar.localScale.y, _StaminaBar.localScale.z);
		_StaminaBar.localScale = StaminaScaleTemp; 

		StaminabarPositionTemp.Set(mfStaminaBarFirstPosition - (mfStaminaBarScale/2 - _HorseMovementControls.HorseSpeed * mfStaminaBarScale/(2 * _HorseMovementControls.mfMaxSpeed)) , _StaminaBar.position.y, _StaminaBar.position.z);
		_StaminaBar.position = StaminabarPositionTemp; 

		// Stemina is treated as a value from 0 to 100, so 100 gives the full bar width.
		SpeedScaleTemp.Set(_HorseMovementControls.Stemina * mfSpeedBarScale/100, _SpeedBar.localScale.y, _SpeedBar.localScale.z);
		_SpeedBar.localScale = SpeedScaleTemp;

		SpeedPositionbarTemp.Set(mfSpeedBarFirstPosition - (mfSpeedBarScale /2 - _HorseMovementControls.Stemina * mfSpeedBarScale/(2 * 100)), _SpeedBar.position.y, _SpeedBar.position.z);
		_SpeedBar.position = SpeedPositionbarTemp;
	}
}
