/*
 * Drifts this object randomly for a short time after Init, then moves it to a named target at one
 * unit per second and destroys it on arrival.
 */
using UnityEngine;

public class RandomSZpeed : MonoBehaviour {
	
	private float speed;
	private float speedY;
	
	public float mfTime;

	float mf_Speed = 0.001f;
	float mf_SpeedMul = 0.001f;
	
	float mf_SpeedY = 0.001f;
	float mf_SpeedMulY = 0.001f;
	
	float _TimeInterval = 0.2f;
	
	float timeForSecondAnimation = 1.4f;

	
	public Transform _Player;
	public Transform _GeneratePosition;
	
	bool mb_Time;

	Transform mt_Transform;
	
	
	// Use this for initialization
	void Start () 
	{

		
	}
	
	/// <summary>
	/// Must run before the first Update; it finds both objects by name and turns mfTime and the
	/// 1.4-second limit into absolute times.
	/// </summary>
	public void Init(string pStartPoint,string pDestinationPoint)
	{
		_Player = GameObject.Find(pDestinationPoint).transform;
		
		_GeneratePosition = GameObject.Find(pStartPoint).transform;
		mfTime += Time.time;
		
		timeForSecondAnimation += Time.time;
		
		mt_Transform = transform;
	}
	
	// Update is called once per frame
	void Update () 
	{

		
		if(Time.time < timeForSecondAnimation)
		{
			
			
			if(Time.time - mfTime > _TimeInterval)
			{
				
				// The integer Range gives -100 to 100, so each speed lies between -0.1 and 0.1
				// units per second and is re-picked every 0.2 seconds.
				mf_Speed = Random.Range(-100,101);
				speed = mf_Speed * mf_SpeedMul;
				
				mf_SpeedY = Random.Range(-100,101);
				speedY = mf_SpeedY * mf_SpeedMulY;
				
				mt_Transform.Translate(speed * Time.deltaTime,speedY * Time.deltaTime,0);	
				
				mfTime = Time.time;
				
			}
			mt_Transform.Translate(speed * Time.deltaTime,speedY * Time.deltaTime,0);	
			
			

			
		}
		else if(Vector3.Distance(mt_Transform.position,_Player.position) > 0.001f)
		{
			mt_Transform.position = Vector3.MoveTowards(mt_Transform.position,_Player.position,1* Time.deltaTime);
		}
		
		else
		{
			Destroy(this.gameObject);
		}
	}
}
