/*
 * Where an item goes when its screen leaves (_EndPos), and the colour its fade starts from.
 */
using UnityEngine;

public class MenuItemExitAnim : MonoBehaviour
{
    public Vector3 _EndPos;
    public Color _EndColorTest;
}
