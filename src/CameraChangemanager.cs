/*
 * Cycles through a set of race cameras on a timer, enabling one Camera and its AINumberAngle at a
 * time. Start halves the switch times, and each time is measured from the start of the current
 * cycle, so each entry is an offset within the cycle rather than a gap after the previous switch.
 * Before each switch, every camera's NewCameraTest is pointed at the horse number shown by the
 * eighth position label.
 */
using UnityEngine;

public class CameraChangemanager : MonoBehaviour 
{
	public GameObject[] _CameraObject;
	[SerializeField] float[] miCameraChangeTime;
	float mfTime;
	int miCameraValue;
	public AIParent _AIParent;
	[SerializeField] Transform _CameraFlashEffect;
	int mCameraValue;
	[SerializeField] int _PostionValue;
	[SerializeField] int _TrackEnableValue = 2;
	void Start () 
	{
		mfTime = TimeHandler.instance._TotalGameTime;

		for(int i = 0; i < miCameraChangeTime.Length; i++)
		{
			// Halves each configured time, so 10 seconds becomes 5.
			miCameraChangeTime[i] = (miCameraChangeTime[i] * 50) / 100;
		}
	}
	
	void Update () 
	{
		// miCameraChangeTime needs at least as many entries as _CameraObject, because
		// miCameraValue runs up to the last camera index.
		if(TimeHandler.instance._TotalGameTime - mfTime > miCameraChangeTime[miCameraValue])
		{
			LatestScriptAttach();
			for (int i = 0; i < _CameraObject.Length; i++) 
			{
				_CameraObject[i].GetComponent<Camera>().enabled = false;
				_CameraObject[i].GetComponent<AINumberAngle>().enabled = false;
			}

			
			// After the last camera, the index wraps to 0 and the cycle's start time is reset.
			if(miCameraValue == _CameraObject.Length - 1)
			{
				miCameraValue = 0;
				mfTime = Time.timeSinceLevelLoad;
			}
			else
			{
				miCameraValue++;
			}
			_CameraObject[miCameraValue].GetComponent<Camera>().enabled = true;
			_CameraObject[miCameraValue].GetComponent<AINumberAngle>().enabled = true;
			// Reaching these camera indices turns on the extra cameras through GameHandler; this
			// class never turns them off.
			if(miCameraValue == _PostionValue)
			{
				GameHandler.instance.ExtraCameraForTextEnableDisable(true);
			}
			if(miCameraValue == _TrackEnableValue)
			{
				GameHandler.instance.ExtraCameraEnableDisable(true);
			}
		}
	}
	void OnEnable()
	{
	}
	void LatestScriptAttach()
	{
		// Reads the label at index 7. Its text "1" to "8" becomes _AiValue, which NewCameraTest
		// uses as a 1-based index into its horse array; any other text leaves the values
		// unchanged.
		switch(HorsePositionHandler.m_Instance._HorsePosition[7].text)
		{
		case "8":
				for(int i = 0; i < _CameraObject.Length; i++)
				{
					_CameraObject[i].GetComponent<NewCameraTest>()._AiValue = 8;
				}
			break;
		case "7":
				for(int i = 0; i < _CameraObject.Length; i++)
				{
					_CameraObject[i].GetComponent<NewCameraTest>()._AiValue = 7;
				}
			break;
		case "6":
				for(int i = 0; i < _CameraObject.Length; i++)
				{
					_CameraObject[i].GetComponent<NewCameraTest>()._AiValue = 6;
				}
			break;
		case "5":
				for(int i = 0; i < _CameraObject.Length; i++)
				{
					_CameraObject[i].GetComponent<NewCameraTest>()._AiValue = 5;
				}
			break;
		case "4":
				for(int i = 0; i < _CameraObject.Length; i++)
				{
					_CameraObject[i].GetComponent<NewCameraTest>()._AiValue = 4;
				}
			break;
		case "3":
				for(int i = 0; i < _CameraObject.Length; i++)
				{
					_CameraObject[i].GetComponent<NewCameraTest>()._AiValue = 3;
				}
			break;
		case "2":
				for(int i = 0; i < _CameraObject.Length; i++)
				{
					_CameraObject[i].GetComponent<NewCameraTest>()._AiValue = 2;
				}
			break;
		case "1":
				for(int i = 0; i < _CameraObject.Length; i++)
				{
					_CameraObject[i].GetComponent<NewCameraTest>()._AiValue = 1;
				}
			break;
		}
	}
}
