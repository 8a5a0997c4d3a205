/*
 * Trigger zones on a horse that steer its AIPathHandler left or right, with _ColliderType choosing
 * the reaction. Update measures the distance from the object named "EllipseReference". While two
 * horse triggers overlap, the horse farther from that object moves Right and the nearer one moves
 * Left, so the two separate. On entry, a Front trigger that meets another horse compares the
 * period values of both horses instead.
 */
using UnityEngine;

public class CollisionDetection : MonoBehaviour {

	public enum ColliderType
	{
		Front,
		Back,
		Left,
		Right
	}

	public ColliderType _ColliderType;

	public AIPathHandler _AIPathHandler;

	public GameObject _ReferenceObject;

	private Transform mt_Transform;

	public float _ReferenceDistance;

	// Use this for initialization
	void Start () 
	{
		// Update depends on this object being found, so the scene must contain an object with this
		// exact name.
		_ReferenceObject = GameObject.Find("EllipseReference");
		mt_Transform = transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		_ReferenceDistance = Vector3.Distance(_ReferenceObject.transform.position, mt_Transform.position);
	}

	void OnTriggerEnter(Collider other)
	{
		switch(_ColliderType)
		{
		case ColliderType.Front :

			if(other.transform.tag == "horse")
			{
				// The other horse's root object must carry an AIPathHandler.
				if(_AIPathHandler.period > other.transform.root.GetComponent<AIPathHandler>().period)
				{
					_AIPathHandler._HorseMovement = AIPathHandler.HorseMovement.Right;
				}

				else
				{
					_AIPathHandler._HorseMovement = AIPathHandler.HorseMovement.Left;
				}
			}

			else
			{
				// Anything ahead that is not a horse makes the horse move Right.
				_AIPathHandler._HorseMovement = AIPathHandler.HorseMovement.Right;
			}

			break;

		case ColliderType.Back :
			{
				_AIPathHandler._HorseMovement = AIPathHandler.HorseMovement.Left;
				break;
			}
		 
		case ColliderType.Right :
			_AIPathHandler._HorseMovement = AIPathHandler.HorseMovement.Left;

			break;
		
		case ColliderType.Left :
			_AIPathHandler._HorseMovement = AIPathHandler.HorseMovement.Right;

			break;
		}
	}

	void OnTriggerExit(Collider other)
	{
		switch(_ColliderType)
		{
			case ColliderType.Front :
			break;
		}
	}

	void OnTriggerStay(Collider other)
	{
		if(other.transform.tag == "horse")
		{
			// The other collider must carry a CollisionDetection. When both distances are equal,
			// both horses move Left.
			if(_ReferenceDistance > other.gameObject.GetComponent<CollisionDetection>()._ReferenceDistance)
			{
				_AIPathHandler._HorseMovement = AIPathHandler.HorseMovement.Right;
			}
			else
			{
				_AIPathHandler._HorseMovement = AIPathHandler.HorseMovement.Left;
			}
		} 
	}
}
