using UnityEngine;

public class StarManager : MonoBehaviour {

	public int _StarCount = 5;
	private int mi_Count;

	private bool mb_Test = true;

	// Use this for initialization
	void Start () {
	}
}
