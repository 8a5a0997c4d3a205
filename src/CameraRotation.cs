using UnityEngine;

public class CameraRotation : MonoBehaviour {

	public Transform _Child; //Assign Dummy Position
	public Transform _CameraStart; //Assign Camera Rotation Start Position
	public CameraShift _CameraShift;//Use To Dfine camera state
	public float _RotationSpeed = 10; //Your camera Rotation Speed
	[SerializeField] float _TimeInterval = 2; //For starting the update function after sometime in second using time
	public GameObject _CameraPerent; //Assign gameObject of Main Camera
	public GameObject _RotateCamera; //Assign gameObject for the Rotation Camera
	public int _CameraSpeed = 250; //Your camera dummy to Camera Start Position Speed
	public int _CameraRotationSpeed = 30; //Your camera dummy roation to Camera Start Rotation Rotation Speed
	[SerializeField] Transform _DummyPosition; //Assign Main Camera
	float mfTime;
	Transform mt_Transform;
	public enum CameraShift
	{
		None,
		ShiftToManCamera,
	}
	void Start () {
		EventManager.GameStart += CameraPositionShift; //Event wheher you can start the game
		mt_Transform = transform;
	}
	void Update () {
		switch(_CameraShift)
		{
		case CameraShift.None:
			mt_Transform.Rotate(0, -_RotationSpeed * Time.deltaTime,0);
			break;
		case CameraShift.ShiftToManCamera: //ShiftToManCamera.
			_Child.position = Vector3.MoveTowards(_Child.position, _CameraStart.position, _CameraSpeed * Time.deltaTime);
			_Child.eulerAngles = Vector3.MoveTowards(_Child.eulerAngles, _CameraStart.eulerAngles , _CameraRotationSpeed * Time.deltaTime);
			if(TimeHandler.instance._TotalGameTime - mfTime > _TimeInterval)
			{
				GameStart();
			}
			break;
		}
	}
	void GameStart()//GameStart
	{
		_CameraPerent.SetActive(true);
		EventManager.GameStart -= CameraPositionShift;
		_RotateCamera.SetActive(false);
	}
	void CameraPositionShift() //CameraPositionShift function
	{
		mt_Transform.position = _DummyPosition.position;
		mt_Transform.eulerAngles = _DummyPosition.eulerAngles;
		_CameraShift = CameraShift.ShiftToManCamera;
		_RotationSpeed = 0;
		mfTime = TimeHandler.instance._TotalGameTime;
	}
	void OnDestroy()
	{
		EventManager.GameStart -= CameraPositionShift;
	}
	
}
