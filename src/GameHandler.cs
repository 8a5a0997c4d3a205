/*
 * Controls the race: the instance set in Start subscribes to the start, pause and game-over events
 * unless _isLoading is set, and keeps _GameState up to date. On start it shows the horse and sets
 * the time scale to 1. On game over it hides the horse, loads the game-over screen and records the
 * state. It also turns the path, text and render-texture cameras on and off.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameHandler : MonoBehaviour
{
    public enum GameState
    {
        None,
        GameStart,
        GamePause,
        GameResume,
        GameRestart,
        ReadyToGameOver,
        GameOver
    }

    public     ScreenManager  _MainScreenManager;
    public     ScreenManager  _SubScreen;
    public     ScreenManager  _OtherSubScreen;

    public      Transform     _Horse;
    public      Transform     _Guitext;

    public      int _RaceId;

    
    
    public       bool _isLoading;
    public GameState  _GameState;
   
    public      GameObject _PathCamera;
    public      GameObject _TextCamera;
    public      GameObject _RendererTextureCamera;

    public static int      _GooglePlayPopUp;

    public static GameHandler instance = null;

    /// <summary>
    /// Stored under the PlayerPrefs key "GooglePlay", so the value lasts across sessions and reads
    /// as 0 until it is first set.
    /// </summary>
    public int _GoogleSign
    {
        set { PlayerPrefs.SetInt("GooglePlay",value); }
        get { return  PlayerPrefs.GetInt("GooglePlay");}
    }



    /// <summary>
    /// False deactivates _PathCamera and true activates it.
    /// </summary>
    public void ExtraCameraEnableDisable(bool pCameraEnable)
    {
        switch (pCameraEnable)
        {

            case false:
                _PathCamera.SetActive(false);
                break;

            case true:
                _PathCamera.SetActive(true);
                break;
        }
    }

    public void ExtraCameraForTextEnableDisable(bool pCameraEnable)
    {
        switch (pCameraEnable)
        {

            case false:
                _TextCamera.SetActive(false);
                break;

            case true:
                _TextCamera.SetActive(true);
                break;
        }
    }



    /// <summary>
    /// Awake runs before any Start, so the saved track number is in OnlineGameHandler before this
    /// or any other script's Start runs.
    /// </summary>
    private void Awake()
    {
        OnlineGameHandler._GameLevelMode = PlayerPrefs.GetInt("TrackNo");
    }

    private void Start()
    {

        instance                = this;

        // With _isLoading set, nothing is subscribed, so GmaeStart and GameOver never run on this
        // instance.
        if (!_isLoading)
        {

            EventManager.GameStart          +=   new EventManager.GameEvent(GmaeStart);
            EventManager.GamePause          +=   new EventManager.GameEvent(GamePause);
            EventManager.GameOver           +=   new EventManager.GameEvent(GameOver);
            
        }

        Application.targetFrameRate = 60;
    }



    void GmaeStart()
    { 
        EnableGamePlayObject();
        Time.timeScale = 1;
    }

    public void Home()
    {
         // Removes the start and game-over handlers that Start added.
         EventManager.GameStart      -=   new EventManager.GameEvent(GmaeStart);
         EventManager.GameOver       -=   new EventManager.GameEvent(GameOver);

         
    }

    private void OnDestroy()
    {
        EventManager.GameStart          -=   new EventManager.GameEvent(GmaeStart);
        EventManager.GamePause          -=   new EventManager.GameEvent(GamePause);
        EventManager.GameOver           -=   new EventManager.GameEvent(GameOver);
    }

    void GamePause()
    { }
    void GameResume()
    { }
    /// <summary>
    /// Setting GameOver stops TimeHandler from adding to race time, because it only counts while
    /// the state is GameStart.
    /// </summary>
    void GameOver()
    {
        DesableGamePlayObject();
        _MainScreenManager.LoadScreen("GameOverScreen");
        _GameState  = GameState.GameOver;
    }

    public void EnableGamePlayObject()
    {
        if(_Horse != null)
        _Horse.gameObject.SetActive(true);
    }
    public void DesableGamePlayObject()
    {
        if (_Horse != null)
        _Horse.gameObject.SetActive(false);
    }



    /// <summary>
    /// Deactivating the render-texture camera is followed at once by a CaptureImage call.
    /// </summary>
    public void RendererCamera(bool pValue)
    {
        switch (pValue)
        {

            case false:
                _RendererTextureCamera.SetActive(false);
                CaptureImage();
                break;

            case true:
                _RendererTextureCamera.SetActive(true);
                break;
        }
    }

    void CaptureImage()
    {

    }

    
}
