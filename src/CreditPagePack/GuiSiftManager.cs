/*
 * Scrolls a GUI element vertically from touch input, after waiting _TimeInterval seconds from
 * Start. Touch began sets the state to On and touch ended sets it to Off. While On and the input
 * handler reports a stationary touch, the element moves by the touch delta y times
 * _GuiShiftedSpeed and the frame time, and beyond the bounce margin only moves that head back
 * towards the range. While Off, out-of-range positions ease back to the nearest bound, and credit
 * pages also drift slowly upward inside the range.
 */
using UnityEngine;
namespace CreditPagePack
{
	public class GuiSiftManager : MonoBehaviour 
	{
		public enum  GuiTransition
		{
			None,
			Off,
			On
		}
		public float _GuiShiftedSpeed = 0.5f;// Speed at which Gui item is moved from here to there
		public float _TimeInterval = 2;// Wait till this time
		public Transform _GuiElement;// gui element which is going to be moved
		public float _MinMosition = -100;// Minium point which the element can shift to this pos
		public float _MaxPosition = 100;// maximum point which the element can shift to this pos
		public float _Bouncingrange = 0.1f;
		public GuiTransition _GuiTransition = GuiTransition.Off;
		private Transform m_transform;// this transform
		float mf_Time = 0;// start time in seconds
		
		public bool _Creditpage = false;
		
		public bool ispagesgift=false;

		Vector3 mv_ObjectPosition;// To move object
		// Use this for initialization
		void Start () 
		{
			m_transform = transform;
			mf_Time = Time.time;// Initialise start time
		}
		
		// Update is called once per frame
		void Update () 
		{
			// mf_Time is set only in Start, so this delay applies once: with _TimeInterval 2,
			// nothing moves during the first two seconds.
			if( Time.time - mf_Time < _TimeInterval)
				return;
			
			// The cast test matches None, so the drift also runs before any touch has set a state.
			if (_GuiTransition == GuiTransition.Off || (int)_GuiTransition == 0)
			{
				if (_Creditpage)
				{
					// Drifts at 0.05 units per second only while y lies between _MinMosition - 0.1
					// and _MaxPosition + 0.1; once y passes the upper edge the drift stops.
					if (_GuiElement.position.y < _MaxPosition + 0.1f )
					{
						if(_GuiElement.position.y > _MinMosition - 0.1f)
						{
							_GuiElement.Translate (0,0.05f * (Time.deltaTime), 0);
						}
					}
				}
			}
			
			// If its touch began then change transistion to on
			if(InputHandlerHomeRunDerby.instance.isTouchBegan())
			{
				_GuiTransition = GuiTransition.On;
			}
			else
				if(InputHandlerHomeRunDerby.instance.isTouchEnded())
			{
				_GuiTransition = GuiTransition.Off;
			}
			
			if( InputHandlerHomeRunDerby.instance.isTouchStationary() && _GuiTransition == GuiTransition.On && Time.time - mf_Time  > 0f )// On moving the touch
			{
				// Look for min pos and max pos is condition
				if(_GuiElement.position.y < _MinMosition - _Bouncingrange)
				{
					// Move only when dir is +ve
					if(InputHandlerHomeRunDerby.instance.deltaXAndDeltaY().y > 0)
					{
						// Below the lower bound by more than _Bouncingrange, only upward deltas
						// apply: with bound -100 and range 0.1, at y -100.2 a downward drag is
						// ignored.
						_GuiElement.Translate (0,InputHandlerHomeRunDerby.instance.deltaXAndDeltaY().y*_GuiShiftedSpeed*Time.deltaTime,0);
					}
				}
				else
					if(_GuiElement.position.y > _MaxPosition + _Bouncingrange)
				{
					// Move when dir is -ve
					if(InputHandlerHomeRunDerby.instance.deltaXAndDeltaY().y < 0)
					{
						_GuiElement.Translate (0,InputHandlerHomeRunDerby.instance.deltaXAndDeltaY().y*_GuiShiftedSpeed*Time.deltaTime,0);
					}
				}
				else
				{
					// Move noramally within bounds
					_GuiElement.Translate (0,InputHandlerHomeRunDerby.instance.deltaXAndDeltaY().y*_GuiShiftedSpeed*Time.deltaTime,0);
				}
			}
			else
				if(_GuiTransition == GuiTransition.Off)// When touch is ended then translate to the position acc to bounds
			{
				if(_GuiElement.position.y > _MaxPosition)
				{
					// MoveTowards never overshoots the bound and moves 1 unit per second, so y 101
					// against a bound of 100 settles in about one second.
					mv_ObjectPosition.Set(_GuiElement.position.x,Mathf.MoveTowards(_GuiElement.position.y,_MaxPosition,1*Time.deltaTime),_GuiElement.position.z);
					_GuiElement.position = mv_ObjectPosition;
				}
				else
					if(_GuiElement.position.y < _MinMosition)
				{
					mv_ObjectPosition.Set(_GuiElement.position.x,Mathf.MoveTowards(_GuiElement.position.y,_MinMosition,1*Time.deltaTime),_GuiElement.position.z);
					_GuiElement.position = mv_ObjectPosition;
				}
			}
		}
	}
	
	
}
