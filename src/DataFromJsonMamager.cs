/*
 * Exposes an Inspector-filled array of horse attributes and a bet time through a static instance
 * set in Start.
 */
using UnityEngine;

public class DataFromJsonMamager : MonoBehaviour {

	public static DataFromJsonMamager instance ;

	public HorseAtrributes[] _HorseAtrributes;

	public float _TimeAtBet ;

	void Start () {
		instance = this ;
	}
 

}
