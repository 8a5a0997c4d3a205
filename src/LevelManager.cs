/*
 * Holds serializable level and per-runner data as Inspector arrays, plus round counters; Start
 * publishes the component through the static instance.
 */
using UnityEngine;

[System.Serializable]
public class LevelDetails
{
   public int     _LevelNoCount;
   public int     _NoofAI;
}

[System.Serializable]
public class PlayerAndAIDetails
{
    public GameObject _Player;
    public int        _NoOfLoopCompleted;
}

public class LevelManager : MonoBehaviour {

    public   enum GameStateMode       { First, Second }

    public   static   LevelManager instance;

    public          LevelDetails[]                         _LevelDetails;
    public  PlayerAndAIDetails[]                   _PlayerAndAIDetails;

    /// <summary>
    /// Defaults to two rounds per race; _RoundCompleted starts at 0.
    /// </summary>
    public        int                        _TotalRoundCount   = 2;
    public        int                       _RoundCompleted;
    public GameStateMode           _GameStateMode;

    void Start() 
    {
      instance  =   this;

    }

}
