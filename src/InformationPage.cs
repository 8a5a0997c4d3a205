/*
 * Scrolling information page that sets up its scroll, caches its fade component and sets that
 * fade's state to None once the entry animation completes.
 */
using UnityEngine;

public class InformationPage : ScrollAndPaging
{
	public GUIFadeInFadeInOnt _GUIFadeInFadeInOut;
	//------------BUILT IN----------//
	// Use this for initialization
	void Start ()
	{
		InitScroll ();
		_GUIFadeInFadeInOut = gameObject.GetComponent<GUIFadeInFadeInOnt> ();


	}

	//--------OverRidefunction------///
	public override void OnEntryAnimationCompleted()
	{
		_GUIFadeInFadeInOut._eGUIState = GUIFadeInFadeInOnt.eGUIState.None;
	}
}
