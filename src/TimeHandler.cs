/*
 * Counts race time in seconds, but only while GameHandler's state is GameStart.
 */
using UnityEngine;

public class TimeHandler : MonoBehaviour
{

    public  static TimeHandler instance;

    public float _TotalGameTime;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (GameHandler.instance._GameState == GameHandler.GameState.GameStart)
        {
            _TotalGameTime += Time.deltaTime;
        }   
    }


}
