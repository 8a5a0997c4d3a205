/*
 * Hosts one screen at a time. The screen templates given in _Screens are inactive objects named as
 * their screens; LoadScreen(name) asks for the screen of that exact name, and on the manager's next
 * Update the current screen leaves (its exit animation, OnExitAnimationCompleted, then it is
 * destroyed) while a fresh copy of the template comes in, named as the screen, with
 * _screenManager set to this manager. Until then the screen being replaced stays as it is, so the
 * handler that asked can still find it. The last request of a frame wins. _FirstScreen is loaded
 * on the first Update, once every Start of the scene has run.
 */
using UnityEngine;

public class ScreenManager : MonoBehaviour
{
    public GameObject[] _Screens = new GameObject[0];
    public string _FirstScreen;
    public string userdata = string.Empty;

    private GUIItemsManager mCurrentScreen;
    private string mRequestedScreen;
    private bool mFirstScreenAsked;
    private bool mInputEnabled = true;

    public bool InputEnabled { get { return mInputEnabled; } }

    public void LoadScreen(string pScreenName)
    {
        if (string.IsNullOrEmpty(pScreenName))
            return;
        mRequestedScreen = pScreenName;
    }

    public void DisableInput()
    {
        mInputEnabled = false;
    }

    public void EnableInput()
    {
        mInputEnabled = true;
    }

    /// <summary>The shown screen leaves and nothing takes its place.</summary>
    public void closeScreenManager()
    {
        mRequestedScreen = null;
        LeaveCurrentScreen();
    }

    void Update()
    {
        if (!mFirstScreenAsked)
        {
            mFirstScreenAsked = true;
            if (mRequestedScreen == null && mCurrentScreen == null)
                LoadScreen(_FirstScreen);
        }
        if (mRequestedScreen != null)
        {
            string lScreenName = mRequestedScreen;
            mRequestedScreen = null;
            ShowScreen(lScreenName);
        }
        if (Input.GetKeyDown(KeyCode.Escape) && mInputEnabled && mCurrentScreen != null)
            mCurrentScreen.OnBackButton();
    }

    private void ShowScreen(string pScreenName)
    {
        GameObject lTemplate = System.Array.Find(_Screens, s => s != null && s.name == pScreenName);
        if (lTemplate == null)
        {
            Debug.Log("ScreenManager " + name + ": no screen named " + pScreenName);
            return;
        }
        LeaveCurrentScreen();
        GameObject lScreen = Instantiate(lTemplate);
        lScreen.name = pScreenName;
        lScreen.transform.parent = transform;
        mCurrentScreen = lScreen.GetComponent<GUIItemsManager>();
        mCurrentScreen._screenManager = this;
        mInputEnabled = true;
        lScreen.SetActive(true);
    }

    private void LeaveCurrentScreen()
    {
        if (mCurrentScreen != null)
            mCurrentScreen.Leave();
        mCurrentScreen = null;
    }
}
