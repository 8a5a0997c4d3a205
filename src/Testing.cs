/*
 * A component whose Start method has an empty body.
 */
using UnityEngine;

public class Testing : MonoBehaviour {


    void Start()
    {

    }
}
