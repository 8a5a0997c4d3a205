/*
 * A component whose Start method has an empty body.
 */
using UnityEngine;
public class HorseRedrerRotation : MonoBehaviour {



    void Start()
    {

    }
}
