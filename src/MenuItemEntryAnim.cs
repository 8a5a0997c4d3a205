/*
 * Where an item comes to rest when its screen enters (_EndPos), and the colours its fade uses:
 * _EndColorTest the full colour, _EndColorInit the colour it starts from.
 */
using UnityEngine;

public class MenuItemEntryAnim : MonoBehaviour
{
    public Vector3 _EndPos;
    public Color _EndColorTest;
    public Color _EndColorInit;
}
