using UnityEngine;

public class ChangeAngleState : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
}
