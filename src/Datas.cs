using UnityEngine;

// This data class is for storing the horse number, horse name
[System.Serializable]
public class HorseData
{
    public int _HorseNumber;
    public string _HorseName;
    public int[] _PreviousValue;
}

[System.Serializable]
public class Horse
{
    public GameObject _Horse;
    public AIPathHandler _HorseCirclepath;
}
