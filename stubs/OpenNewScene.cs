// Stand-in for the scene-transition asset (OpenNewScene, LoadSceneScript and their animation
// enums): the components keep the choices and the delay that ChoseAnimation sets; no transition
// is drawn.
using UnityEngine;

public enum EnumStartAnimation
{
    none,
    random,
    left_center,
    top_center,
    right_center,
    bottom_center,
    eye_opening,
    tornado,
    appear
}

public enum EnumEndAnimation
{
    none,
    random,
    center_left,
    center_top,
    center_right,
    center_bottom,
    eye_opening,
    tornado,
    appear
}

public class OpenNewScene : MonoBehaviour
{
    public EnumStartAnimation startAnimation;
    public EnumEndAnimation endAnimation;
}

public class LoadSceneScript : MonoBehaviour
{
    public float waitTime;
}
