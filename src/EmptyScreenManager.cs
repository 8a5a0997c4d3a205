/*
 * A screen with no behaviour of its own; Start only runs Init.
 */
using UnityEngine;

public class EmptyScreenManager : GUIItemsManager
{
    public EmptyScreenManager()
    {
    }


    void Start ()
    {
        Init ();		
    }
}
