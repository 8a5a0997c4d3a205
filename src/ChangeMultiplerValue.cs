/*
 * Trigger zone that sets the _Multiplier of the AIPathHandler on an entering collider's parent:
 * 0.012 in Start zones and 0 in End zones.
 */
using UnityEngine;

public class ChangeMultiplerValue : MonoBehaviour {

	public MultiplerValueState _MultiplerValueState;
	public enum MultiplerValueState
	{
		Start,
		End,
	}
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// The entering collider must have a parent that carries AIPathHandler.
	/// </summary>
	void OnTriggerEnter(Collider Other)
	{
		switch(_MultiplerValueState)
		{
		case MultiplerValueState.Start:
			Other.transform.parent.gameObject.GetComponent<AIPathHandler>()._Multiplier = .012f;
			break;
		case MultiplerValueState.End:
			Other.transform.parent.gameObject.GetComponent<AIPathHandler>()._Multiplier = 0;
			break;
		}
	}
}
