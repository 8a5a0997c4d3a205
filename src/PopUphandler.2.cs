/*
 * Holds a static reference to itself and can destroy all its child objects.
 */
using UnityEngine;

public class PopUphandler : MonoBehaviour {
	
	public static PopUphandler mi_Instance;
	void Start () {
		mi_Instance = this;
	}
	
	public void DestroyGameObjectChild()
	{
		foreach(Transform item  in transform)
		{
		Destroy(item.gameObject);
		}
	}
}
