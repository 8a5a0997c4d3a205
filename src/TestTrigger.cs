/*
 * Component with an empty Start and no other behaviour.
 */
using UnityEngine;

public class TestTrigger : MonoBehaviour {

	void Start () {
	
	}
}
