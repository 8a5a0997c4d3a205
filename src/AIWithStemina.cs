/*
 * Moves a Rigidbody around a looped list of waypoints. Each physics step it sets the velocity
 * straight at the current point, with a speed that falls as stamina drains, while the facing
 * direction trails behind the velocity.
 */
using UnityEngine;

public class AIWithStemina : MonoBehaviour 
{

	[SerializeField]
	private float _TotalFarDistance;
	
	[SerializeField]
	private float _MinStamina;
	
	[SerializeField]
	private float _MaxStamina;
	[SerializeField]
	private float _MinSpeed;
	[SerializeField]
	private float _MaxSpeed;

	public float mfHorseSpeed = 1000;
	[SerializeField]
	private float _Speed;
	[SerializeField]
	private float _NewSpeed;
	[SerializeField]
	private float _Stamina;
	[SerializeField]
	private float _RotationFactor = 2000;
	
	[SerializeField]
	private Transform[] _WavePoints;

	private Vector3 Direction;
	
	int i;
	
	Vector3 SaveDir;
	
	private Transform mfTransform;

	// Use this for initialization
	void Start () 
	{
		Direction = (_WavePoints[i].position - transform.position).normalized;
		mfTransform = transform;
		_Speed = mfHorseSpeed;
		_Stamina = _MaxStamina;
	}
	

	void FixedUpdate () 
	{
		ChangeSpeedAccordinToReq();
		FixedVelocityAccordingToCondition();
		
		Direction = (_WavePoints[i].position - mfTransform.position).normalized;
		mfTransform.GetComponent<Rigidbody>().velocity = Direction * _NewSpeed;
		// SaveDir chases the velocity on each axis by at most _RotationFactor * deltaTime, which
		// smooths turns. After the first step the factor becomes mfHorseSpeed / 2.
		SaveDir = new Vector3(Mathf.MoveTowards(SaveDir.x , mfTransform.GetComponent<Rigidbody>().velocity.x , _RotationFactor * Time.deltaTime) ,
		Mathf.MoveTowards(SaveDir.y , mfTransform.GetComponent<Rigidbody>().velocity.y , _RotationFactor * Time.deltaTime) , 
		Mathf.MoveTowards(SaveDir.z , mfTransform.GetComponent<Rigidbody>().velocity.z , _RotationFactor * Time.deltaTime));

		_RotationFactor = mfHorseSpeed / 2;
		mfTransform.forward = SaveDir.normalized;
		
		if(Vector3.Distance(_WavePoints[i].position , transform.position) < 0.5f)
		{
			if(i < _WavePoints.Length - 1)
			{
				i++;	
			}
			else
			{
				i = 0;
			}
		}
		
	}
	
	private void FixedVelocityAccordingToCondition()
	{
		
		_NewSpeed =  _Speed * _Stamina;
		// Drain is (_NewSpeed - 10) * 0.001 per second, so at speed 1000 and stamina 1 stamina
		// falls by 0.99 per second. Below speed 10 it refills, settling where _Speed * _Stamina =
		// 10.
		_Stamina = _Stamina - ((_NewSpeed - 10) * 0.001f * Time.deltaTime);
	
	}
	
	
	private void ChangeSpeedAccordinToReq()
	{
	}
}
