/*
 * Scrolls _GuiElement vertically with drags on the left part of the screen, using touch state and
 * deltas from InputHandler each frame. A touch start sets _GuiTransition to On, which enables
 * dragging. A touch end sets it to Off, which eases the element back inside
 * _MinMosition.._MaxPosition.
 */
using UnityEngine;

public class GuiSiftManager : MonoBehaviour {
    public Transform _GuiElement;
    public GuiTransition _GuiTransition;
    private Transform m_transform;
    private float mf_Time;
    public enum GuiTransition { None, Off, On }
    public float _GuiShiftedSpeed = 0.5f;
    public float _TimeInterval = 2f;
    public float _MinMosition = -100f;
    public float _MaxPosition = 100f;
    public enum GUIPage { None, Shift }
    public GUIPage _eGUIPage;
	// Use this for initialization
	void Awake () {
        m_transform = transform;
        mf_Time = Time.time;
        // On the Shift page the upper limit scales with the number of player bets, so 30 bets give
        // 3; BetManager.instance must already exist when Awake runs.
        if (_eGUIPage == GUIPage.Shift)
            _MaxPosition = BetManager.instance._PlayerBets.Count * 0.1f;
	}
	
	// Update is called once per frame
	void Update () {
        // Input right of 1.1/3 of the screen width (330 px on a 900 px screen) is ignored,
        // including touch start and end.
        if (Input.mousePosition.x > 1.1f * Screen.width / 3)
        {
            return;
        }
        if (InputHandler.instance.isTouchBegan())
            _GuiTransition = GuiTransition.On;
        else if (InputHandler.instance.isTouchEnded())
            _GuiTransition = GuiTransition.Off;
        if (InputHandler.instance.isTouchStationary() && _GuiTransition == GuiTransition.On)
        {
            // Beyond a limit by more than 0.2, only drags heading back toward the range are
            // applied, so a drag can overshoot the limit only slightly.
            if (_GuiElement.position.y < _MinMosition - 0.2f)
            {
                if(InputHandler.instance.deltaXAndDeltaY().y>0)
                _GuiElement.Translate(0, InputHandler.instance.deltaXAndDeltaY().y * _GuiShiftedSpeed * Time.deltaTime, 0);
            }
            else if (_GuiElement.position.y > _MaxPosition + 0.2f)
            {
                if (InputHandler.instance.deltaXAndDeltaY().y < 0)
                _GuiElement.Translate(0, InputHandler.instance.deltaXAndDeltaY().y * _GuiShiftedSpeed * Time.deltaTime, 0);               
            }
            else
            {
                _GuiElement.Translate(0, InputHandler.instance.deltaXAndDeltaY().y * _GuiShiftedSpeed * Time.deltaTime, 0);
            }
        }
        else if (_GuiTransition == GuiTransition.Off)
        {
            // After release the element moves back to the nearer limit at 1 unit per second
            // without passing it; positions inside the range are left as they are.
            if (_GuiElement.position.y > _MaxPosition)
            {
                _GuiElement.position = new Vector3(_GuiElement.position.x, Mathf.MoveTowards(_GuiElement.position.y, _MaxPosition, 1f * Time.deltaTime), _GuiElement.position.z);
            }
            else if (_GuiElement.position.y < _MinMosition)
            {
                _GuiElement.position = new Vector3(_GuiElement.position.x, Mathf.MoveTowards(_GuiElement.position.y, _MinMosition, 1f * Time.deltaTime), _GuiElement.position.z);
            }
        }
	}
}
