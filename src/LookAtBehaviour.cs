/*
 * Turns this object to face Target every frame, and does nothing while Target is unset.
 */
using UnityEngine;

public class LookAtBehaviour : MonoBehaviour {
    
    public Transform Target;
    
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Target != null)
		{
		    
		    transform.LookAt(Target) ;
		}
	}
}
