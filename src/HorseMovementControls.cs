/*
 * Holds a horse's speed and stamina and the rules that tie them together. Start seeds speed at the
 * minimum and stamina at the maximum, and copies the limits from the linked HorseParameter.
 * SteminaAccordingSpeed then caps speed by stamina, while SpeedAccordingStemina refills or drains
 * stamina according to speed. The direction and movement enums are set by the collider components.
 */
using UnityEngine;
using UnityEngine.UI;

public class HorseMovementControls : MonoBehaviour
{
	public HorseSpeedAndStamina _HorseSpeedAndStamina;
	public HorseMovement _HorseMovement;
		[SerializeField]
		private float _HorseSpeed = 5;   
		public float HorseSpeed {
				get {
						return _HorseSpeed;
				}
				set {
						_HorseSpeed = value;                
				}
		}
		[SerializeField]
		private float mfAccelerometerValue = 5;
		public float AccelerometerValue {
				get {
						return mfAccelerometerValue;
				}
				set {
						mfAccelerometerValue = value;    
				}
		}
		private float mfAccelerometer;
		[SerializeField]
		private Transform _Horse;
		[SerializeField]
		private float _TimeInterval = 3;
		[SerializeField]
		private Animation _HorseAnimator;
		public HorseDirection _HorseDirection;

		private float mf_Time;
		public float _TimeIntervalManage = 0.1f;
		[SerializeField]
		private float _Stemina = 100;
		public float Stemina {
				get {
                        
						return _Stemina;
				}
				set {
						_Stemina = value;
				}
		}
		[SerializeField]
		private HorseParameter _HorseParameter;
		public float mfMinSpeed;
		public float mfMaxSpeed;

		public float mfMinStamina;
		public float mfMaxStamina;
		private float mfSpeedAtSateminaEffect;

		public float x;

		void Start ()
		{
				HorseSpeed =   _HorseParameter._MinSpeed ;
				Stemina = _HorseParameter._MaxStamina ; 

				mfMinSpeed =_HorseParameter._MinSpeed;
				mfMaxSpeed = _HorseParameter._MaxSpeed;

				mfMinStamina = _HorseParameter._MinStamina;
				mfMaxStamina = _HorseParameter._MaxStamina;

				mfSpeedAtSateminaEffect = _HorseParameter._SpeedAtSateminaEffect ;
				mf_Time = Time.time;
		}
		private float mf_TimeForSpeedManage;
		private Vector3 mvHorseAngleTemp;
		void SteminaAccordingSpeed() {
				if (_HorseSpeed < 0) {
						_HorseSpeed = 0;
				} else if (_HorseSpeed > mfMaxSpeed) {
						_HorseSpeed = mfMaxSpeed;
				}
				// Speed is capped at three sevenths of stamina and eased down at 1 unit per
				// second. For example, stamina 70 gives a cap of 30, so speed 35 falls to 30 over
				// five seconds.
				if ((_HorseSpeed > (Stemina * 3) /7)) {		

						_HorseSpeed = Mathf.MoveTowards (_HorseSpeed, ( (Stemina * 3)/7), 1 * Time.deltaTime);
				}
		}
        


		void SpeedAccordingStemina() {
				// At or below 13, x grows with the gap, so speed 5 gives x = 0.8 and adds 0.008
				// stamina per call. Above 13, stamina drains by the x last kept, which decays
				// toward zero, and the result is clamped to the stamina limits.
				if (this.HorseSpeed <= 13) {
          
						x = (13 - this.HorseSpeed) * 0.1f;
						Stemina += x / 100;

				} else {
						Stemina -= x / 100;
						x = Mathf.MoveTowards(x, 0, 0.01f/Stemina * Time.deltaTime);
				}
				if (Stemina < mfMinStamina ) {
						Stemina = mfMinStamina;
				} else if (Stemina > mfMaxStamina) {
						Stemina = mfMaxStamina;
				}
    
		}

		public enum HorseDirection
	{
			BOTH,
			LEFT,
			RIGHT,
			NONE
	}
		public enum HorseMovement
	{
			Yes,
			No
	}
		public enum HorseSpeedAndStamina
	{
			On,
			Off
	}
}
