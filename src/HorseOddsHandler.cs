/*
 * Records a finishing place at race end. GameOverHorseOdds finds the horse by name from its
 * 1-based selected slot. GameOverHorseOddsChange then shifts that horse's stored places one step
 * older and puts the new place last, in PlayerPrefs, in HorseManager's _PreviousResult and in
 * HorseHistoryManager.
 */
using UnityEngine;

public class HorseOddsHandler : MonoBehaviour
{
    public static HorseOddsHandler instance;
    void Start()
    {

    }

    public void GameOverHorseOdds(int pHorseValue, int pPosition)
    {
        string pHorseName = HorseManager.instance._SelectedHorse[pHorseValue - 1]._Name;
        for (int hValue = 0; hValue < HorseManager.instance._Horses.Count; hValue++)
        {
            if (pHorseName == HorseManager.instance._Horses[hValue]._Name)
            {
                GameOverHorseOddsChange(hValue + 1, pPosition);
            }
        }
    }

    public void GameOverHorseOddsChange(int pHorseValue, int pPosition)
    {
        // Index 4 is written first, so the history is assumed to hold five places.
        PlayerPrefs.SetInt("Horse_" + (pHorseValue - 1) + "_" + 4, pPosition);
        HorseManager.instance._Horses[pHorseValue - 1]._PreviousResult[4] = pPosition;
        // Each entry takes the value of the next one. For example, history [1,2,3,4,5] with a new
        // place 6 leaves storage and _PreviousResult as [2,3,4,5,6].
        for (int vValue = 0; vValue < HorseHistoryManager.instance._Horses[pHorseValue - 1]._Position.Length - 1; vValue++)
        {
            PlayerPrefs.SetInt("Horse_" + (pHorseValue - 1) + "_" + vValue, HorseHistoryManager.instance._Horses[pHorseValue - 1]._Position[vValue + 1]);
            HorseManager.instance._Horses[pHorseValue - 1]._PreviousResult[vValue] = HorseHistoryManager.instance._Horses[pHorseValue - 1]._Position[vValue + 1];
            HorseHistoryManager.instance._Horses[pHorseValue - 1]._Position[vValue] = HorseHistoryManager.instance._Horses[pHorseValue - 1]._Position[vValue + 1];

        }
        HorseHistoryManager.instance._Horses[pHorseValue - 1]._Position[4] = pPosition;
    }
}
