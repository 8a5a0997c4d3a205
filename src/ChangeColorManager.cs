/*
 * Every 0.1 seconds, while the credit-page effect flag is on, steps this GUITexture through red,
 * magenta and blue, then back to red, using _eColorText to remember the step.
 */
using UnityEngine;

public class ChangeColorManager : MonoBehaviour {

	public enum eColorText
	{
		None,
		Red,
		Green,
		Blue
	}
	public eColorText _eColorText;

	// Use this for initialization
	void Start () {
	
		InvokeRepeating ("ChangeColor",0,0.1f);
	}

	// Update is called once per frame
	void Update () {
	}

	void ChangeColor()
	{
		// Returning here leaves _eColorText untouched, so the cycle resumes where it stopped once
		// the flag is set again.
		if(!CreditPagePack.InputHandlerHomeRunDerby.instance._CreditPageEffect)
			return;
		
		switch(_eColorText)
		{
		case eColorText.None:
			_eColorText = eColorText.Red;
			gameObject.GetComponent<GUITexture>().color = Color.red;
			break;
		// The state names lag the colours shown: None and Blue show red, Red shows magenta, Green
		// shows blue.
		case eColorText.Red:
		{
			gameObject.GetComponent<GUITexture>().color = Color.magenta;
			_eColorText = eColorText.Green;
		}
			break;
		case eColorText.Green:
			_eColorText = eColorText.Blue;
			gameObject.GetComponent<GUITexture>().color = Color.blue;
			break;
		case eColorText.Blue:
			_eColorText = eColorText.Red;
			gameObject.GetComponent<GUITexture>().color = Color.red;
			break;
		}
	}
}
