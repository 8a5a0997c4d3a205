/*
 * StartGame copies each horse's speeds from RaceResultHandlerTest into this test data and into the
 * matching AI entry, then switches the start objects.
 */
using UnityEngine;

[System.Serializable]
public class HorseGameNewTestData
{
    public float[] _Speed;
}
public class HorseGameNewDataForTesting : MonoBehaviour
{
    public HorseGameNewTestData[] _HorseGameNewTestData;
    public static HorseGameNewDataForTesting instance;

    public GameObject _GameStartEnableObject;
    public GameObject _GameStartDisableObject;
    public AIHandler _AIHandler;

    void Start()
    {
        // instance stays null until Start runs.
        instance = this;
    }
    public void StartGame()
    {
        for (int i = 0; i < _HorseGameNewTestData.Length; i++)
        {
            // The loop bounds come from this component's arrays, so the source and AI arrays must
            // be at least as long or an index exception is thrown.
            for (int j = 0; j < _HorseGameNewTestData[i]._Speed.Length; j++)
            {
                _HorseGameNewTestData[i]._Speed[j] = TestingHorseNewData.RaceResultHandlerTest.instance._HorseDetails[i]._Speed[j];
                _AIHandler._AIData[i]._AISpeedNew[j] = _HorseGameNewTestData[i]._Speed[j];
            }
        }
        _GameStartEnableObject.SetActive(true);
        _GameStartDisableObject.SetActive(false);
    }
}
