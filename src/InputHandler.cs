/*
 * The touch of this frame, read from the engine's input: began, ended, held (moving or still), and
 * how far it moved since the last frame.
 */
using UnityEngine;

public class InputHandler : MonoBehaviour
{
    public static InputHandler instance;

    private Vector3 mLastPosition;
    private Vector2 mDelta;

    protected virtual void Awake()
    {
        instance = this;
    }

    void Update()
    {
        Vector3 lPosition = Input.mousePosition;
        mDelta = new Vector2(lPosition.x - mLastPosition.x, lPosition.y - mLastPosition.y);
        mLastPosition = lPosition;
    }

    public bool isTouchBegan()
    {
        return Input.GetMouseButtonDown(0);
    }

    public bool isTouchEnded()
    {
        return Input.GetMouseButtonUp(0);
    }

    public bool isTouchStationary()
    {
        return Input.GetMouseButton(0);
    }

    public Vector2 deltaXAndDeltaY()
    {
        return mDelta;
    }
}
