using UnityEngine;
public class HorseAngle : MonoBehaviour {

	[SerializeField] Transform _Cube;
	[SerializeField] Transform _Reference;
	[SerializeField] Transform _Horse;
	[SerializeField] float _Angle;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		_Angle = Vector3.Angle( _Horse.position - _Reference.position,_Cube.position - _Reference.position);
	}
}
