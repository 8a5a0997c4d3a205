/*
 * Each frame, computes for seven horses the angle in degrees between a start direction and a
 * current direction. Once _TimeInterval seconds have passed since Start, it copies those angles
 * into ValueSave until the first finisher arrives. SendNameToText writes finishers' names into
 * labels in arrival order, turns the label green for "Player", and stops the saving.
 */
using UnityEngine;
using System.Collections.Generic;

public class DistanceTravelsByHorseManager : MonoBehaviour {
	

	[SerializeField] private Transform[] _Horse;

	[SerializeField] private Transform _Player;

	[SerializeField] private Vector3[] mHorseStartDirection;
	[SerializeField] private Vector3[] mHorseDirection;

	[SerializeField] private List<float> list = new List<float>();

	
	[SerializeField] private float _TimeInterval = 4f;
	
	
	[SerializeField] private float[] _Angle;

	[SerializeField] private float[] _TravalledDistance;
	
	[SerializeField] private GUIText[] _PersonReachedTextName;
	
	private Transform mTransform;

	public static DistanceTravelsByHorseManager instance;

	[SerializeField] private float[] ValueSave;

	[SerializeField] private GUIText[] _GuiTextForPosition;

	private int i;

	 
	private float mfTime;

	private bool GameOver; 

	void Start () 
	{ 
		instance  = this; 
		mTransform = this.transform; 

		mfTime = Time.time;

	}
	 
	// Update is called once per frame
	void Update () 
	{ 
		// The loop covers indexes 0 to 6, so each array needs at least seven entries.
		for(int i = 0;i <= 6;i++)  
		{ 
			// The dot product divided by the product of the magnitudes is the cosine. A
			// zero-length vector makes the result NaN.
			_Angle[i] =  Mathf.Rad2Deg * Mathf.Acos(Vector3.Dot(mHorseStartDirection[i], mHorseDirection[i])/(mHorseStartDirection[i].magnitude * mHorseDirection[i].magnitude));
		
			if(Time.time - mfTime>  _TimeInterval && !GameOver)
			{
				SaveAngle(i, _Angle[i]);
			}

			else
			{
				
			}
		}
	}
	
	public void SendNameToText(string pName)
	{
		// Here i is the field, not the loop variable, and it counts arrivals. More arrivals than
		// there are labels would go out of range.
		_PersonReachedTextName[i].text = pName;

		if(pName == "Player")
		{
			_PersonReachedTextName[i].color = Color.green;
		}

		i = i+1;

		// This is set on the first arrival, so angles stop being saved from then on.
		GameOver = true;
	}

	private void SaveAngle(int PValue,float PAngle)
	{
		ValueSave[PValue] = PAngle;
	}
}
