/*
 * Holds which of five track segments this object marks.
 */
using UnityEngine;

public class HorseSegmentManager : MonoBehaviour
{

    public    enum Segment { First, Second, Third, Fourth, Fifth }

    public Segment _Segment;

    void Start()
    {
    }
}
