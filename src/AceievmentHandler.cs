/*
 * Publishes itself as the static Instance when Unity calls Start, so other scripts can reach its
 * eight achievement methods, Ach1 to Ach8.
 */
using UnityEngine;

public class AceievmentHandler : MonoBehaviour 
{


	public static AceievmentHandler Instance;
	// Use this for initialization
	void Start () 
	{
		Instance = this;

	}
	public void Ach1()
	{

	}
	public void Ach2()
	{
		
	}
	public void Ach3()
	{
		
	}
	public void Ach4()
	{
		
	}
	public void Ach5()
	{
		
	}
	public void Ach6()
	{
		
	}
	public void Ach7()
	{
		
	}
	public void Ach8()
	{
		
	}
}
