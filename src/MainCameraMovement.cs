/*
 * Keeps the camera 5 units behind and 3 units above the player, facing the player's rotation.
 */
using UnityEngine;

public class MainCameraMovement : MonoBehaviour {


    [SerializeField]
    private Transform _Player;

	void Start() 
    {
        transform.position   = _Player.position   -  (_Player.forward * 5 )   +   (new Vector3(0,3,0));
        transform.eulerAngles = _Player.eulerAngles;
	}
	
	void Update() 
    {

        // While the horse is stopped, the normalized velocity is zero, so the camera sits 3 units
        // straight above it.
        transform.position = _Player.position - ((_Player.GetComponent<Rigidbody>().velocity.normalized) * 5) + (new Vector3(0, 3, 0));
        transform.eulerAngles = _Player.eulerAngles;
    }
}
