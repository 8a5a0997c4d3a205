/*
 * Ranks horses live by a progress score along a track split into five segments by the _Reference
 * transforms. Each frame, a horse's score in _Speed is the score frozen at its last segment change
 * (_SpeenPre) plus its progress in the current segment. On straights that progress is a z
 * distance; on bends it is 10 times the angle swept around a turn centre. Each horse's segment is
 * stored on its HorseStatsManager. Every _TimeInterval seconds the score copies are sorted and the
 * rank labels are rewritten.
 */
using UnityEngine;
using System.Collections.Generic;

public class HorsePositionHandler : MonoBehaviour
{
    /// <summary>
    /// The arrays and lists are parallel: index i in each of them refers to the same horse.
    /// </summary>
    public TextMesh[] _HorsePosition;
    public Transform[] _Horse;
    public HorseStatsManager[] _HorseStates;
    public List<float> _Speed;
    public List<float> _SpeenShorted;
    public List<float> _SpeenPre;
    public Transform[] _Reference;
    public int[] _Position;

    float mf_Angle;
    public static HorsePositionHandler m_Instance;

    public bool _CountingStart;

    float mf_Time;
    public float _TimeInterval = 0.2f;

    void Start()
    {
        m_Instance = this;
    }

    void Update()
    {
        // The loop runs to _Speed.Count, so every parallel array must be at least that long.
        for (int i = 0; i < _Speed.Count; i++)
        {
            if (_HorseStates[i]._HorsePositionSegment == HorseStatsManager.HorsePositionSegment.First)
            {
                _Speed[i] = Mathf.Abs(_Reference[0].position.z - _Horse[i].position.z);
                _SpeenShorted[i] = _Speed[i];
                // Once a horse is within 10 units in z of reference 1, its score is frozen into
                // _SpeenPre and it moves to the first bend.
                if (Mathf.Abs(_Reference[1].position.z - _Horse[i].position.z) < 10)
                {
                    _HorseStates[i]._HorsePositionSegment = HorseStatsManager.HorsePositionSegment.Second;
                    _SpeenPre[i] = _Speed[i];
                }
            }
            else if (_HorseStates[i]._HorsePositionSegment == HorseStatsManager.HorsePositionSegment.Second)
            {
                // Vector3.Angle returns 0 to 180 degrees, so the scaled bend progress ranges from
                // 0 to 1800.
                mf_Angle = Vector3.Angle(_Reference[1].position - _Reference[4].position, _Horse[i].position - _Reference[4].position) * 10;
                _Speed[i] = _SpeenPre[i] + mf_Angle;
                _SpeenShorted[i] = _Speed[i];
                // The angle alone is unsigned, so the cross product's y sign confirms which side
                // of the centre the horse is on. For example, at 120 degrees the score is
                // _SpeenPre plus 1200, and once y is positive that score is frozen.
                if (mf_Angle > 1000)
                {
                    if (Vector3.Cross(_Reference[1].position - _Reference[4].position, _Horse[i].position - _Reference[4].position).y > 0)
                    {
                        _HorseStates[i]._HorsePositionSegment = HorseStatsManager.HorsePositionSegment.Third;
                        _SpeenPre[i] = _Speed[i];
                    }
                }
            }
            else if (_HorseStates[i]._HorsePositionSegment == HorseStatsManager.HorsePositionSegment.Third)
            {
                _Speed[i] = _SpeenPre[i] + Mathf.Abs(_Reference[2].position.z - _Horse[i].position.z);
                _SpeenShorted[i] = _Speed[i];
                if (Mathf.Abs(_Reference[3].position.z - _Horse[i].position.z) < 10)
                {
                    _HorseStates[i]._HorsePositionSegment = HorseStatsManager.HorsePositionSegment.Fourth;
                    _SpeenPre[i] = _Speed[i];
                }
            }
            else if (_HorseStates[i]._HorsePositionSegment == HorseStatsManager.HorsePositionSegment.Fourth)
            {
                mf_Angle = Vector3.Angle(_Reference[3].position - _Reference[5].position, _Horse[i].position - _Reference[5].position) * 10;
                _Speed[i] = _SpeenPre[i] + mf_Angle;
                _SpeenShorted[i] = _Speed[i];
                if (mf_Angle > 1000)
                {
                    if (Vector3.Cross(_Reference[3].position - _Reference[5].position, _Horse[i].position - _Reference[5].position).y > 0)
                    {
                        _HorseStates[i]._HorsePositionSegment = HorseStatsManager.HorsePositionSegment.Fifth;
                        _SpeenPre[i] = _Speed[i];
                    }
                }
            }
            else if (_HorseStates[i]._HorsePositionSegment == HorseStatsManager.HorsePositionSegment.Fifth)
            {
                // On the final straight, distance from reference 0 is weighted by 10, so it keeps
                // separating horses after the bends' large scores.
                _Speed[i] = _SpeenPre[i] + Mathf.Abs(_Reference[0].position.z - _Horse[i].position.z) * 10;
                _SpeenShorted[i] = _Speed[i];
            }
        }

        if (Time.time - mf_Time > _TimeInterval)
        {
            mf_Time = Time.time;
            // Sorts only the copy, ascending, so the highest score ends last while _Speed keeps
            // horse order.
            _SpeenShorted.Sort();
            ShortDataAndUpdatePosition();
        }
    }

    /// <summary>
    /// Maps each horse's score to its index j in the sorted list and gives it rank 8 - j, so the
    /// top score at j = 7 is rank 1; this assumes eight horses. For a tie, the last matching j
    /// wins: two horses tied at j = 3 and 4 both get rank 4.
    /// </summary>
    void ShortDataAndUpdatePosition()
    {
        for (int i = 0; i < _Speed.Count; i++)
        {
            for (int j = 0; j < _Speed.Count; j++)
            {
                if (_Speed[i] == _SpeenShorted[j])
                {
                    _Position[i] = 8 - j;
                }
            }
        }

        // Label i shows the 1-based number of the horse in place i + 1, so label 0 names the
        // leader. A rank shared through a tie leaves some label unchanged.
        for (int i = 0; i < _Speed.Count; i++)
        {
            for (int j = 0; j < _Speed.Count; j++)
            {
                if (i + 1 == _Position[j])
                {
                    if (_CountingStart)
                    {
                        _HorsePosition[i].text = (j + 1) + string.Empty;
                    }
                }
            }
        }
    }
}
