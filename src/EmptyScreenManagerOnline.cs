/*
 * Screen with no controls; Start only runs the shared Init.
 */
using UnityEngine;

public class EmptyScreenManagerOnline : GUIItemsManager
{
	private void Start()
	{
		Init();
	}

	private void Update()
	{
	}
}
