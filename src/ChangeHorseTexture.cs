/*
 * Reskins one horse and jockey by number and exposes itself through a static instance that is set
 * in Start, so callers see null before then.
 */
using UnityEngine;

public class ChangeHorseTexture : MonoBehaviour 
{
	
	public GameObject _Horse;
	
	public GameObject _Jocky;

	public Material[] _HoreseMaterils;
	
	public Material[] _JockyMaterils;
	
	
	
	public static ChangeHorseTexture instance;

	// Use this for initialization
	void Start () 
	{
		instance = this;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// Numbers 1 to 8 map to index number minus 1 in both material arrays (3 uses index 2). Any
	/// other number leaves both materials as they are, and both arrays need eight entries for every
	/// case to work.
	/// </summary>
	public void ChangeHorseAndJocky(int pHorseNumber)
	{
		switch(pHorseNumber)
		{
			case 1 :
				// Assigning Renderer.material gives that renderer its own material instance
				// instead of changing the shared asset.
				_Horse.GetComponent<Renderer>().material = _HoreseMaterils[0];
			    _Jocky.GetComponent<Renderer>().material = _JockyMaterils[0];
				break;
				
			case 2 :
				_Horse.GetComponent<Renderer>().material = _HoreseMaterils[1];
			    _Jocky.GetComponent<Renderer>().material = _JockyMaterils[1];
				break;
				
			case 3 :
				_Horse.GetComponent<Renderer>().material = _HoreseMaterils[2];
			    _Jocky.GetComponent<Renderer>().material = _JockyMaterils[2];
				break;
				
			case 4 :
				_Horse.GetComponent<Renderer>().material = _HoreseMaterils[3];	
			    _Jocky.GetComponent<Renderer>().material = _JockyMaterils[3];
				break;
			
			case 5 :
				_Horse.GetComponent<Renderer>().material = _HoreseMaterils[4];	
			    _Jocky.GetComponent<Renderer>().material = _JockyMaterils[4];
				break;
			
			case 6 :
				_Horse.GetComponent<Renderer>().material = _HoreseMaterils[5];	
			    _Jocky.GetComponent<Renderer>().material = _JockyMaterils[5];
				break;
				
			case 7 :
				_Horse.GetComponent<Renderer>().material = _HoreseMaterils[6];	
			    _Jocky.GetComponent<Renderer>().material = _JockyMaterils[6];
				break;
				
			case 8 :
				_Horse.GetComponent<Renderer>().material = _HoreseMaterils[7];	
			    _Jocky.GetComponent<Renderer>().material = _JockyMaterils[7];
				break;
				
		}

	}
	
	
	
}
