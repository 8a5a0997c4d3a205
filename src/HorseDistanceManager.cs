/*
 * Each frame measures the distance from this object to the reference point of the current straight
 * section, then sums five section distances into _TotalDistance.
 */
using UnityEngine;

public class HorseDistanceManager : MonoBehaviour 
{
	public Transform[] _Reference;
	
	public float[] 	   _Distance;
	public float 	   _TotalDistance;
	
	
	public enum GameState
	{
		StarightLeft,
		CurveLeft,
		StraightRight,
		CurveRight,
		StraightAgain
		
	}
	public GameState _GameState;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		switch(_GameState)
		{
		case GameState.StarightLeft:
			
			_Distance[0] = Vector3.Distance(transform.position,_Reference[0].position);
			
			break;
		// Curve sections update nothing, so _Distance[1] and _Distance[3] keep their existing
		// values; both arrays need at least five entries.
		case GameState.CurveLeft:
			break;
		case GameState.StraightRight:
			
			_Distance[2] = Vector3.Distance(transform.position,_Reference[2].position);
			
			break;
		case GameState.CurveRight:
			break;
		case GameState.StraightAgain:
			
			_Distance[4] = Vector3.Distance(transform.position,_Reference[4].position);
			
			break;
		}
		_TotalDistance = _Distance[0] + _Distance[1] + _Distance[2] +_Distance[3] + _Distance[4];
	}
}
