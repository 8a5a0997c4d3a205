/*
 * Main-menu sub-screen that shows result rows and sends every details button to GameStatsScreen.
 * The back button returns to MainMenu.
 */
using UnityEngine;

public class LiveBetsManager : GUIItemsManager {

    public GameObject[] _VeiwResult;
    /// <summary>
    /// Number of result rows turned on at start; _VeiwResult must hold at least this many entries.
    /// </summary>
    public int _TotalResult = 5;

    void Start() {
        Init();

        for (int i = 0; i < _TotalResult; i++) {
            _VeiwResult[i].SetActive(true);
        }
    }

    public override void OnSelectedEvent(GUIItem item) {
        SoundHandler.instance.ButtonClick();
        // All seven details buttons open the same GameStatsScreen; nothing records which row was
        // chosen.
        if (item.name == "Details1Btn") {
            _screenManager.LoadScreen("GameStatsScreen");
        }
        if (item.name == "Details2Btn") {
            _screenManager.LoadScreen("GameStatsScreen");
        }
        if (item.name == "Details3Btn") {
            _screenManager.LoadScreen("GameStatsScreen");
        }
        if (item.name == "Details4Btn") {
            _screenManager.LoadScreen("GameStatsScreen");
        }
        if (item.name == "Details5Btn") {
            _screenManager.LoadScreen("GameStatsScreen");
        }
        if (item.name == "Details6Btn") {
            _screenManager.LoadScreen("GameStatsScreen");
        }
        if (item.name == "Details7Btn") {
            _screenManager.LoadScreen("GameStatsScreen");
        }
        if (item.name == "BackBtn") {
            _screenManager.LoadScreen("MainMenu");
        }
    }
}
