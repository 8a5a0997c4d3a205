/*
 * Holds one horse's count, name, odds and finishing position as serializable data.
 */
using UnityEngine;

[System.Serializable]
public class HorsePositionData
{
    public int _HorseCount;
    public string       _HorseName;
    public float        _Odds;
    public int          _HorsePosition;
}
