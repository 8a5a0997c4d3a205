/*
 * Builds the AI horses' speed tables from AIDataRandomHandler's random rows, so the chosen winner
 * finishes fastest. Init copies the rows into _AIData, remapped around _MaxAISpeedValue and
 * _MaxValueSelected; the latter is set in AIDataRandomHandler's Awake. Start then reverses every
 * table and sorts the table of the 1-based winner from Probability.instance._WonHorse ascending,
 * plus one other table.
 */
using UnityEngine;

[System.Serializable]
public class AIData
{
    public int _NoOfOds = 10;
    public float[] _AISpeed;
    public float[] _AISpeedNew;
    public int Probability = 10;
}

public class AIHandler : MonoBehaviour
{
    public AIData[] _AIData;
    public AIDataRandomHandler _AIDataRandomHandler;
    public int _WonHorse;
	/// <summary>
	/// Slot index that receives the row named by _MaxValueSelected when it is the lower of the two.
	/// </summary>
	public int _MaxAISpeedValue=2;
    public int _MaxValueSelected=5;

    void Start()
    {
        Init();

        for (int ai = 0; ai < _AIData.Length; ai++)
        {
            // After the reversal, only the tables sorted below end in ascending order; for
            // example, [55,52,58] becomes [52,55,58], ending on its largest speed.
            System.Array.Reverse(_AIData[ai]._AISpeed);
        }

        _WonHorse = Probability.instance._WonHorse;
        System.Array.Sort(_AIData[_WonHorse - 1]._AISpeed);
        // A winner numbered 5 to 8 also sorts table 2; a winner numbered 1 to 4 sorts table 6.
        if (_WonHorse > 4)
        {
            System.Array.Sort(_AIData[2]._AISpeed);
        }
        else
        {
            System.Array.Sort(_AIData[6]._AISpeed);
        }
    }


    /// <summary>
    /// Every source row must hold at least as many speeds as each _AIData table, because the same
    /// index is read.
    /// </summary>
    void Init()
    {
        for (int ai = 0; ai < _AIData.Length; ai++)
        {
            for (int aiValue = 0; aiValue < _AIData[ai]._AISpeed.Length; aiValue++)
            {
                // With _MaxAISpeedValue 2 and _MaxValueSelected 5: slots 0 and 1 take rows 0 and
                // 1, slot 2 takes row 5, slots 3 to 5 take rows 2 to 4, and slots 6 and 7 take
                // their own rows.
                if (_MaxAISpeedValue < _MaxValueSelected)
                {
                    if (ai < _MaxAISpeedValue)
                    {
                        _AIData[ai]._AISpeed[aiValue] = _AIDataRandomHandler._AIRandomData[ai]._AISpeed[aiValue];
                    }
                    else if (ai == _MaxAISpeedValue)
                    {
                        _AIData[ai]._AISpeed[aiValue] = _AIDataRandomHandler._AIRandomData[_MaxValueSelected]._AISpeed[aiValue];
                    }
                    else if (ai > _MaxAISpeedValue)
                    {
                        if (ai < _MaxValueSelected)
                        {
                            _AIData[ai]._AISpeed[aiValue] = _AIDataRandomHandler._AIRandomData[ai - 1]._AISpeed[aiValue];
                        }
                        else if (ai == _MaxValueSelected)
                        {
                            _AIData[ai]._AISpeed[aiValue] = _AIDataRandomHandler._AIRandomData[ai - 1]._AISpeed[aiValue];
                        }
                        else if (ai > _MaxValueSelected)
                        {
                            _AIData[ai]._AISpeed[aiValue] = _AIDataRandomHandler._AIRandomData[ai]._AISpeed[aiValue];
                        }
                    }
                }
                else if (_MaxAISpeedValue == _MaxValueSelected)
                {
                    _AIData[ai]._AISpeed[aiValue] = _AIDataRandomHandler._AIRandomData[ai]._AISpeed[aiValue];  
                }
                else if (_MaxAISpeedValue > _MaxValueSelected)
                {
                    if (ai < _MaxValueSelected)
                    {
                        _AIData[ai]._AISpeed[aiValue] = _AIDataRandomHandler._AIRandomData[ai]._AISpeed[aiValue];
                    }
                    else if (ai == _MaxValueSelected)
                    {
                        _AIData[_MaxValueSelected]._AISpeed[aiValue] = _AIDataRandomHandler._AIRandomData[_MaxValueSelected + 1]._AISpeed[aiValue];
                    }
                    else if (ai > _MaxValueSelected)
                    {
                        if (ai < _MaxAISpeedValue)
                        {
                            _AIData[ai]._AISpeed[aiValue] = _AIDataRandomHandler._AIRandomData[ai + 1]._AISpeed[aiValue];
                        }
                        else if (ai == _MaxAISpeedValue)
                        {
                            _AIData[_MaxAISpeedValue]._AISpeed[aiValue] = _AIDataRandomHandler._AIRandomData[_MaxValueSelected]._AISpeed[aiValue];
                        }
                        else if (ai > _MaxAISpeedValue)
                        {
                            _AIData[ai]._AISpeed[aiValue] = _AIDataRandomHandler._AIRandomData[ai]._AISpeed[aiValue];
                        }
                    }
                }
            }
        }
    }
}
