/*
 * Exposes a static instance field, never set here, and an empty SaveHorseSpeedData method.
 */
using UnityEngine;

public class JSONSpeedSave : MonoBehaviour
{
    public static JSONSpeedSave instance;
    public void SaveHorseSpeedData()
    {
    }
}
