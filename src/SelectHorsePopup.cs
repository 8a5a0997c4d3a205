/*
 * Timed message popup with the same fade and upward drift as the gameplay result popup, but
 * without result texts or screen loading. Timing starts in Awake. After _TimeInterval seconds,
 * each frame lowers the alpha of every texture and text, and the object is later destroyed. A
 * Result click while settled destroys it at once.
 */
using UnityEngine;

public class SelectHorsePopup : GUIItemsManager
{
    //variable
    public enum PopUpType
    {
        None,
        LevelComplited,
        LevelFailed
    }

    public enum Move
    {
        None,
        Up,

    }

    //for pop up
    float mf_Time = 0.0f;
    public float _TimeInterval = 2f;
    public float _TimeIntervalForDestroy = 3f;
    public AudioClip _ButtonClick;
    public GUITexture[] _PopUp;
    public GUIText[] _PopUpText;
    public bool _LevelPopUp;
    public PopUpType _PopUpType = PopUpType.None;

    //for texture fade out
    private float mfAlphaValue = 1.0f;
    private Vector4 mPopUpColor;
    private Vector4 mPopUpTextColor;
    public float _FadeOutSpeed = 1.5f;

    //for sound class
    public bool _PopUpSound;
    public Move _Move;


    #region MONO_BEHAVIOUR
    #endregion

    #region STATES
    #endregion

    #region GUI_ITEMS_MANAGER
    #endregion

    #region ESTABLISHING_GAME_LOGIC
    #endregion

    #region MONO_BEHAVIOUR_FUNCTIONS
    void Awake()
    {
        // Recorded in Awake, before Init runs in Start, so the interval counts from the popup's
        // creation.
        mf_Time = Time.time;

    }
    void Start()
    {
        Init();
        // The fade begins from 0.5, not the declared 1.0.
        mfAlphaValue = 0.5f;

        if (_LevelPopUp)
        {
        }
    }
    void Update()
    {
        if (Time.time - mf_Time > _TimeInterval)
        {
            mfAlphaValue -= _FadeOutSpeed * Time.deltaTime;

            for (int index = 0; index < _PopUp.Length; index++)
            {
                mPopUpColor.Set(_PopUp[index].color.r, _PopUp[index].color.g, _PopUp[index].color.b, mfAlphaValue);
                _PopUp[index].color = mPopUpColor;
            }
            for (int index = 0; index < _PopUpText.Length; index++)
            {
                mPopUpTextColor.Set(_PopUpText[index].color.r, _PopUpText[index].color.g, _PopUpText[index].color.b, mfAlphaValue);
                _PopUpText[index].color = mPopUpTextColor;
            }
            // With the defaults 2 and 3, this passes at 5 seconds. The check below already
            // destroys every type at 4, so it only decides when _TimeIntervalForDestroy is under
            // 2.
            if (Time.time - mf_Time > _TimeInterval + _TimeIntervalForDestroy)
            {

                if (_PopUpType == PopUpType.LevelComplited || _PopUpType == PopUpType.LevelFailed)
                {
                    Destroy(this.gameObject);
                    return;
                }


            }

            // Two seconds after the interval the popup is destroyed, whatever its type.
            if (Time.time - mf_Time > _TimeInterval + 2.0f)
                Destroy(this.gameObject);
        }

        if (_Move == Move.Up)
        {
            transform.Translate(new Vector3(0, 0.3f * Time.deltaTime, 0));
        }
    }
    #endregion

    #region STATE_FUNCTIONS
    #endregion

    #region GUI_ITEM_MANAGER_FUNCTIONS
    public override void OnSelectedEvent(GUIItem item)
    {
        // Clicks count only in the Settled state. An SFX value of 0, or an unset key, plays the
        // click.
        if (this.meState == eGUI_ITEMS_MANAGER_STATE.Settled)
        {
            if (PlayerPrefs.GetInt("SFX") == 0)
                AudioSource.PlayClipAtPoint(_ButtonClick, Vector3.zero);

            if (item.name == "Result")
            {
                Destroy(this.gameObject);
            }
        }
    }
    public override void OnEntryAnimationCompleted()
    {
        if (_PopUpSound == true)
            _Move = Move.Up;
    }
    #endregion





    /// <summary>
    /// Sets only the first text, so _PopUpText needs at least one entry.
    /// </summary>
    public void GUITextAccordingToState(string psTextOnPopUp)
    {
        _PopUpText[0].text = psTextOnPopUp;
    }

    private void OnDestroy()
    {
    }
}
