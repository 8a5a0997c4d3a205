/*
 * Spins its object about local z at _RotationSpeed degrees per second.
 */
using UnityEngine;

public class RotateTest : MonoBehaviour {


    [SerializeField]
    float _RotationSpeed = 1;

	void Start () {
	
	}
	
	
	void Update () {

        transform.Rotate(0, 0, (_RotationSpeed) * Time.deltaTime);
	}
}
