/*
 * Static game-wide events, each with a trigger method. A trigger invokes its event only when it
 * has subscribers, so calling it with none does nothing. Triggers and events are static and do not
 * need Instance.
 */
using UnityEngine;

public class EventManager : MonoBehaviour {

	public delegate void GameEvent();

	public static event GameEvent GameStart;
	public static event GameEvent GamePause;
	public static event GameEvent GameQuit;
	public static event GameEvent GameRestart;
	public static event GameEvent GameOver;
	public static event GameEvent GameLevelComplited;
	public static event GameEvent GameReadyToComplited;

	public static EventManager Instance;

	void Start()
	{
		Instance = this;
	}

	public static void GameStartTrigger()
	{
		if (GameStart != null)
		{
			// Handlers run synchronously in the order they subscribed. If one throws, the handlers
			// after it do not run.
			GameStart(); 
		}
	}

	public static void GamePauseTrigger()
	{
		if (GamePause != null)
		{
			GamePause();
		}
	}

	public static void GameQuitTrigger()
	{
		if (GameQuit != null)
		{
			GameQuit();
		}
	}
	
	public static void GameComplitedTrigger()
	{ 
		if (GameLevelComplited != null)
		{
			GameLevelComplited();
		}
	}

	public static void GameOverTrigger()
	{
		if (GameOver != null)
		{
			GameOver();
		}
	}

	public static void GameRestartTrigger()
	{
		if(GameRestart != null)
		{
			GameRestart();
		}
	}

	public static void GameReadyToComplitedTrigger()
	{
		if(GameReadyToComplited != null)
		{
			GameReadyToComplited();
		}
	}
}
