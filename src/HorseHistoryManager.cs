/*
 * Keeps each horse's recent finishing places and odds in PlayerPrefs. On first run it writes the
 * inspector defaults to storage; on later runs it reads them back. Either way the odds are copied
 * into HorseManager's horse at the same index, so HorseManager.instance must exist before this
 * Start. Afterwards each horse gets an UP or DOWN trend from its last two places.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class HorseHistory
{
    public enum GraphCondition
    {
        UP,
        DOWN
    }

    /// <summary>
    /// Ordered oldest to newest: HorseOddsHandler shifts the entries left and writes the newest
    /// place last. The trend check needs at least two entries.
    /// </summary>
    public int[] _Position;
    public float _OddsValue = 4;
    public GraphCondition _eGraphCondition;
}

public class HorseHistoryManager : MonoBehaviour
{
    public List<HorseHistory> _Horses = new List<HorseHistory>();

    public List<HorseHistory> _HorseDetails;
    public float _MinOddsValue = 1f;
    public float _MaxOddsBalue=10f;
    public static HorseHistoryManager instance;

    void Start()
    {
        Init();
        instance = this;
    }

    public void Init()
    {
        // GetInt returns 0 when the key was never saved, which marks a first run.
        if (PlayerPrefs.GetInt("FirstTimeLoadHistoryData") == 0)
        {
            for (int hValue = 0; hValue < _Horses.Count; hValue++)
            {
                for (int valuePosition = 0; valuePosition < _Horses[hValue]._Position.Length; valuePosition++)
                {
                    // For example, horse 2's place at index 3 is stored under "Horse_2_3", and its
                    // odds under "Horse2".
                    PlayerPrefs.SetInt("Horse_" + hValue + "_" + valuePosition, _Horses[hValue]._Position[valuePosition]);
                }
                PlayerPrefs.SetFloat("Horse" + hValue, _Horses[hValue]._OddsValue);
                HorseManager.instance._Horses[hValue]._Odds = _Horses[hValue]._OddsValue;
            }

            PlayerPrefs.SetInt("FirstTimeLoadHistoryData", 1);
        }
        else
        {
            for (int hValue = 0; hValue < _Horses.Count; hValue++)
            {
                for (int valuePosition = 0; valuePosition < _Horses[hValue]._Position.Length; valuePosition++)
                {
                    _Horses[hValue]._Position[valuePosition] = PlayerPrefs.GetInt("Horse_" + hValue + "_" + valuePosition);
                }
                _Horses[hValue]._OddsValue = PlayerPrefs.GetFloat("Horse" + hValue);
                HorseManager.instance._Horses[hValue]._Odds = _Horses[hValue]._OddsValue;
            }
        }

        for (int hValue = 0; hValue < _Horses.Count; hValue++)
        {
            // UP when the second-to-last place is less than or equal to the last. For example,
            // [.., 3, 5] gives UP and [.., 5, 3] gives DOWN.
            if (_Horses[hValue]._Position[_Horses[hValue]._Position.Length - 2] <= _Horses[hValue]._Position[_Horses[hValue]._Position.Length - 1])
            {
                _Horses[hValue]._eGraphCondition = HorseHistory.GraphCondition.UP;
            }
            else
            {
                _Horses[hValue]._eGraphCondition = HorseHistory.GraphCondition.DOWN;
            }
        }
    }

    public void GameOverSaveHorsePositionInDevice(int pHorseValue, int pPosition)
    {
    }

    /// <summary>
    /// Converts a 1-based slot in _SelectedHorse into a 1-based index in the full horse list by
    /// matching names. If several horses share the name, each of them is forwarded.
    /// </summary>
    public void GameOverSaveHorsePosition(int pHorseValue, int pPosition)
    {
        string pHorseName = HorseManager.instance._SelectedHorse[pHorseValue - 1]._Name;

        for (int hValue = 0; hValue < HorseManager.instance._Horses.Count; hValue++)
        {
            if (pHorseName == HorseManager.instance._Horses[hValue]._Name)
            {
                GameOverSaveHorsePositionInDevice(hValue + 1, pPosition);
            }
        }
    }

    public void GameOverChangeOddsValueOfHorses(int pHorseValue, int pPosition)
    {
        for (int vPosition = 0; vPosition < _Horses[pHorseValue - 1]._Position.Length - 1; vPosition++)
        {
        }
    }
}
