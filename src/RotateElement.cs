/*
 * Spins this object 100 degrees per second around its local Y axis.
 */
using UnityEngine;

public class RotateElement : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate(0,100*Time.deltaTime,0);
	}
}
