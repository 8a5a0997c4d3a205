/*
 * Keeps the first eight _Text transforms at this object's world rotation every frame and when it
 * becomes visible, so _Text needs at least eight entries.
 */
using UnityEngine;

public class AINumberAngle : MonoBehaviour {


	[SerializeField]
	private Transform[] _Text;
	
	private Transform _transform;
	void Start () 
	{
		_transform = transform;
	}
	
	void OnBecameVisible()
	{
		
		for(int i = 0 ;i<8;i++)
		{
			_Text[i].eulerAngles = _transform.eulerAngles;
		}
	}
	void Update () 
	{
		for(int i = 0 ;i<8;i++)
		{
			_Text[i].eulerAngles =_transform.eulerAngles;
		}
		
		
	}
}
