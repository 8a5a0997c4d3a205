/*
 * Makes a Rigidbody follow the _AI transform, copying its rotation and pinning its height to the
 * starting y.
 */
using UnityEngine;

public class AiWithPhysics : MonoBehaviour 
{

	public Transform _AI;
	
	private float SaveYValue;
	
	private Vector3 mf_Position;

	private Transform mf_Transform;

	private Rigidbody mf_Rigidbody;
	
	[SerializeField]
	private float _MagnitudeWithFollow = 8;
	[SerializeField]
	private float _MinDistance = 2;

	public enum GameObjectAtType
	{
		AI = 0,
		MainCamera
	};

	public GameObjectAtType _GameObjectAtType;
	
	// Use this for initialization
	void Start () 
	{
		SaveYValue = 	transform.position.y;
		mf_Transform = 	transform;
		mf_Rigidbody = 	GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Vector3.Distance(_AI.position , mf_Transform.position) > _MinDistance && _GameObjectAtType == GameObjectAtType.AI)
		{
			// Velocity is 8 times the offset by default, so a 3 unit gap gives 24 units per
			// second. AI mode stops inside _MinDistance; MainCamera mode always follows.
			mf_Rigidbody.velocity = _MagnitudeWithFollow * (_AI.position - mf_Transform.position);
		}
		else if(_GameObjectAtType == GameObjectAtType.MainCamera)
		{
			mf_Rigidbody.velocity = _MagnitudeWithFollow * (_AI.position - mf_Transform.position);
		}
		else
		{
			mf_Rigidbody.velocity = Vector3.zero;
		}
		
		mf_Transform.eulerAngles =_AI.eulerAngles;
		
		// Height is reapplied after the velocity is set, so y stays at its Start value.
		mf_Position.Set(mf_Transform.position.x , SaveYValue , mf_Transform.position.z);
		
		mf_Transform.position = mf_Position;
	}
}
