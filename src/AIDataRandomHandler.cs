/*
 * In Awake it fills each AI row with random speeds and sums each row. It then ranks the rows by
 * total using a sorted copy of the sums and hands a row index to AIHandler. After 0.1 seconds it
 * writes horse numbers into HorsePositionManager's name lists, highest total first. Running in
 * Awake means AIHandler's Start sees the filled data.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AIRandomData
{
    public float[] _AISpeed;
    public float _TotalSum;
    public int _TotalSumArrange;
}

public class AIDataRandomHandler : MonoBehaviour
{
    public AIRandomData[] _AIRandomData;

    [SerializeField]
    public int _MinValue=50;
    [SerializeField]
    public int _MaxValue=60;

    public float[] _TotalDistance;
    public float[] _TotalArrangeDistance;
    public AIHandler _AIHandler;

    void Awake()
    {
        for (int ai = 0; ai < _AIRandomData.Length; ai++)
        {
            for (int aiValue = 0; aiValue < _AIRandomData[ai]._AISpeed.Length; aiValue++)
            {
                // Random.Range with integer arguments excludes the maximum, so the defaults give
                // 50 to 59.
                _AIRandomData[ai]._AISpeed[aiValue] = Random.Range(_MinValue, _MaxValue);
                  // _TotalSum is never reset here, so it adds to whatever value was serialized.
                  _AIRandomData[ai]._TotalSum +=  _AIRandomData[ai]._AISpeed[aiValue];
            }
        }

		for (int ai = 0; ai < _AIRandomData.Length; ai++)
		{
            _TotalDistance[ai] = _AIRandomData[ai]._TotalSum;
            _TotalArrangeDistance[ai] = _AIRandomData[ai]._TotalSum;
		}

        // Sorts ascending, so index 7 holds the largest total; this assumes eight rows.
        System.Array.Sort(_TotalArrangeDistance);

		for (int ai = 0; ai < _AIRandomData.Length; ai++)
		{
            if (_TotalDistance[ai] == _TotalArrangeDistance[7])
            {
				_AIHandler._MaxValueSelected = ai;
            }
		}
        // Goes from the largest total (value 0) to the smallest; each slot takes the first row
        // with its total that no earlier slot took, and slot 0's row is the one selected.
        int arange=7;
        bool[] used = new bool[_AIRandomData.Length];
        for (int value = 0; value < 8; value++)
        {
            for (int ai = 0; ai < _AIRandomData.Length; ai++)
            {
                if (_TotalDistance[ai] == _TotalArrangeDistance[arange - value] && !used[ai])
                {
                    if (value == 0)
                        _AIHandler._MaxValueSelected = ai;
                    used[ai] = true;
                    // Puts horse number ai + 1 in slot value. For example, if row 3 has the
                    // highest total, slot 0 gets "4".
                    StartCoroutine(SetPositionName(value, ai));
                    break;
                }
            }
        }
    }

    IEnumerator SetPositionName(int pIndex, int pValue)
    {
        yield return new WaitForSeconds(0.1f);
        HorsePositionManager.instance._AiPositionName[pIndex] = (pValue + 1).ToString();
        HorsePositionManager.instance._AIActualName[pIndex] = (pValue + 1).ToString();
    }

}
