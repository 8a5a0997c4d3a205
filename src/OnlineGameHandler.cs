/*
 * Static mode flags shared by all scripts; _GameLevelMode 1 to 4 picks which race timer
 * HorseDataOnlineManager watches.
 */
using UnityEngine;

public class OnlineGameHandler
{
	public static bool _Online;
	public enum GameStateMode
	{
		Offline,
		Online
	}
	public static GameStateMode _eGameStateMode;

	public static int _GameLevelMode;

}
