/*
 * Fades the grandchildren of this object that carry GUIText or GUITexture in and out. At start,
 * each element's full colour is stored in its MenuItemEntryAnim and MenuItemExitAnim. The same
 * colour with zero alpha is stored as the entry anim's _EndColorInit, and the element is made
 * transparent. Each frame the public _eGUIState picks a direction: Entry moves every element
 * toward its full colour, Exit moves it toward the transparent one, and None leaves it alone.
 */
using UnityEngine;
public class GUIFadeInFadeInOnt : MonoBehaviour {

	public eGUIState _eGUIState;


	/// <summary>
	/// Largest change per second in the colour taken as a four-component vector; at 3, alpha going
	/// from 0 to 1 with RGB unchanged takes about a third of a second.
	/// </summary>
	public float _SpeedNew = 3.0f;
	Vector4 mv_HiddenColor;
	Vector4 mv_StartColor;

	Transform mt_Transform;

	Color color;
	void Start () 
	{
		ColorInit();
		mt_Transform = transform;
	}
	
	// Update is called once per frame
	void Update () 
	{		
		UpdateAnimation();
	
	}
	void ColorInit()
	{
		// Only two levels are walked: direct children act as groups, and their children are the
		// faded elements; deeper objects are ignored.
		foreach(Transform group in transform)
		{
		
			foreach(Transform element in group)
			{
				
				
				
				// Every element with a GUITexture or GUIText must also carry MenuItemEntryAnim and
				// MenuItemExitAnim, since both are written without a check.
				if(element.gameObject.GetComponent<GUITexture>())
				{
					
					
					element.gameObject.GetComponent<MenuItemEntryAnim>()._EndColorTest = element.gameObject.GetComponent<GUITexture>().color;
					
					
					element.gameObject.GetComponent<MenuItemExitAnim>()._EndColorTest = element.gameObject.GetComponent<GUITexture>().color;	
					mv_HiddenColor.Set(element.gameObject.GetComponent<GUITexture>().color.r,element.gameObject.GetComponent<GUITexture>().color.g,element.gameObject.GetComponent<GUITexture>().color.b,0.0f);				
					
					element.gameObject.GetComponent<MenuItemEntryAnim>()._EndColorInit = mv_HiddenColor;		
					
					
					
					mv_StartColor.Set(element.gameObject.GetComponent<GUITexture>().color.r,element.gameObject.GetComponent<GUITexture>().color.g,element.gameObject.GetComponent<GUITexture>().color.b,0.0f);				
					
					
					
					// Alpha 0 here makes elements start hidden until an Entry fade runs.
					element.gameObject.GetComponent<GUITexture>().color = mv_StartColor;
					
					
					
				}
				
				if(element.gameObject.GetComponent<GUIText>())
				{
					
					
					element.gameObject.GetComponent<MenuItemEntryAnim>()._EndColorTest = element.gameObject.GetComponent<GUIText>().color;
					
					
					element.gameObject.GetComponent<MenuItemExitAnim>()._EndColorTest = element.gameObject.GetComponent<GUIText>().color;	
					mv_HiddenColor.Set(element.gameObject.GetComponent<GUIText>().color.r,element.gameObject.GetComponent<GUIText>().color.g,element.gameObject.GetComponent<GUIText>().color.b,0.0f);				
					
					element.gameObject.GetComponent<MenuItemEntryAnim>()._EndColorInit = mv_HiddenColor;		
					
					
					
					mv_StartColor.Set(element.gameObject.GetComponent<GUIText>().color.r,element.gameObject.GetComponent<GUIText>().color.g,element.gameObject.GetComponent<GUIText>().color.b,0.0f);				
					
					
					
					element.gameObject.GetComponent<GUIText>().color = mv_StartColor;
					
					
				}
				
			}
		}
	}
	void UpdateAnimation()
	{
		switch(_eGUIState)
		{
		case eGUIState.Entry:

			foreach(Transform group in mt_Transform)
			{
				
				foreach(Transform element in group)
				{
				
					if(color.a < 1.0f)
					{
						color.a += _SpeedNew * Time.deltaTime;
					}		
				
					if(element.GetComponent<GUIText>() )
					{
						// MoveTowards steps at most _SpeedNew * deltaTime in total vector length,
						// so it lands exactly on the target without overshooting.
						element.GetComponent<GUIText>().color = Vector4.MoveTowards(element.GetComponent<GUIText>().color,element.GetComponent<MenuItemEntryAnim>()._EndColorTest, _SpeedNew * Time.deltaTime);
					}
					else if (element.GetComponent<GUITexture>())
					{
						
						element.GetComponent<GUITexture>().color = Vector4.MoveTowards(element.GetComponent<GUITexture>().color,element.GetComponent<MenuItemEntryAnim>()._EndColorTest, _SpeedNew * Time.deltaTime);
					}
				}
			}	
			
			break;
			
		case eGUIState.None:
			
			break;
			
			
		case eGUIState.Exit:
			
			foreach(Transform group in mt_Transform)
			{
				
				
				foreach(Transform element in group)
				{
					
					
					color.a -= _SpeedNew * Time.deltaTime;
					
					
					if(element.GetComponent<GUIText>())
					{
						
						// Exit fades toward the entry anim's zero-alpha copy of the colour, so RGB
						// stays fixed and only alpha falls.
						element.GetComponent<GUIText>().color = Vector4.MoveTowards(element.GetComponent<GUIText>().color,element.GetComponent<MenuItemEntryAnim>()._EndColorInit,_SpeedNew * Time.deltaTime);
					}
					else if (element.GetComponent<GUITexture>())
					{
						
						
						element.GetComponent<GUITexture>().color = Vector4.MoveTowards(element.GetComponent<GUITexture>().color,element.GetComponent<MenuItemEntryAnim>()._EndColorInit, _SpeedNew * Time.deltaTime);
					}
				}
			}
			break;
		}	
		
	}
	public enum eGUIState
	{
		Entry,
		None,
		Exit
	}
}
