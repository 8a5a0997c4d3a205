/*
 * Stores a horse's current track segment, which the position ranking advances from First to Fifth.
 */
using UnityEngine;

public class HorseStatsManager : MonoBehaviour
{
    public HorsePositionSegment _HorsePositionSegment;

    public enum HorsePositionSegment
    {
        First,
        Second,
        Third,
        Fourth,
        Fifth
    }
}
