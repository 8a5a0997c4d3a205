/*
 * Scrolls a set of GUIText objects to the right at _Speed per second and wraps each one back to x
 * = 0 once it passes 1.
 */
using UnityEngine;

public class GUIMovement : MonoBehaviour {

	[SerializeField]
	GUIText[] _Text;

	[SerializeField]
	float _Speed = 1.0f;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{	
		for(int count = 0; count<_Text.Length; count++)
		{
			_Text[count].transform.Translate (_Speed * Time.deltaTime, 0 , 0);

			// GUIText positions are in viewport units, where 0 to 1 spans the screen width.
			if(_Text[count].transform.position.x > 1.0f)
			{
				_Text[count].transform.position = new Vector3(0.0f, _Text[count].transform.position.y, _Text[count].transform.position.z);
			}
		}
	}
}
