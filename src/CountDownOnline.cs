/*
 * Runs one countdown step: Start plays the tick sound for the digit in the object's name, and
 * after the entry animation the page in _PageName loads.
 */
using UnityEngine;

public class CountDownOnline : GUIItemsManager
{
    public string _PageName;
    string mPageName;

    public bool _Sound = true;

    void Start()
    {
        Init();

        mPageName = transform.name;
        // Splitting on these letters leaves the leading digit, so "3CountDown" gives Page[0] "3";
        // int.Parse needs that digit.
        string[] Page = mPageName.Split('C', 'o', 'u', 'n', 't', 'o', 'w', 'n');

        print(Page[0]);

        if (_Sound)
        {
            SoundHandler.instance.CountDownSound(int.Parse(Page[0]));
        }

    }

    public override void OnEntryAnimationCompleted()
    {
        _screenManager.LoadScreen(_PageName);

        if (_PageName == "2CountDown")
        {
			GameHandler.instance._GameState = GameHandler.GameState.GameStart;
            EventManager.GameStartTrigger();
        }
    }

    public override void OnExitAnimationCompleted()
    {
    }
}
