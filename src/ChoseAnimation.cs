/*
 * Keeps the chosen opening and closing transition effects across scene loads and pushes them into
 * whichever OpenNewScene exists. Awake keeps the first instance alive and destroys later copies.
 * Start copies the current effects from OpenNewScene and ticks the matching toggles. The UI
 * callbacks change the stored effects and write them through at once. Update re-sends them
 * periodically so that a newly loaded OpenNewScene receives them. Loading-screen randomisation is
 * forwarded to ChangeProgressStaff, and the delay slider is forwarded to LoadSceneScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoseAnimation : MonoBehaviour {
    



    /// <summary>
    /// One toggle per effect in each group; Start switches on exactly one per group to mirror the
    /// current effect.
    /// </summary>
    public Toggle stNone, stRandom, stLeftCenter, stTopCenter, stRightCenter, stBottomCenter, stEyeOpening, stTornado,stAppear;
    public Toggle etNone, etRandom, etCenterLeft, etCenterTop, etCenterRight, etCenterBottom, etEyeOpening, etTornado, etAppear;
    /// <summary>
    /// Stored choices that this object pushes into OpenNewScene; they outlive scene loads together
    /// with this object.
    /// </summary>
    public EnumStartAnimation startAnimation {get;set;}
    public EnumEndAnimation endAnimation {get;set;}
    OpenNewScene ons;
    /// <summary>
    /// Frames since the last push; Update pushes once this exceeds deltaFrame, that is every 51
    /// frames with the default of 50.
    /// </summary>
    int frameCount;
    int deltaFrame = 50;
    /// <summary>
    /// Static, so every later copy is compared against the first instance to wake up.
    /// </summary>
    private static ChoseAnimation instance { get; set; }
    private void Awake()
    {
        if (instance == null) // znaczy, że nie ma jeszcze obiektu
        {
            instance = this; // staje się cegłówką której nikt nie zabije :)))
            DontDestroyOnLoad(gameObject); // nie zabijaj dziewczyno!
        }
        else if (this != instance) // To jest pewnie klon więc go niszczymy. Wszak posiadamy już cegłówkę
        {
            Destroy(gameObject); // zamach na cegłówkę nie uda się    
        }
    }
    // Use this for initialization
    void Start() {
        ons = GameObject.FindObjectOfType<OpenNewScene>();
        // Seeds the choices from the scene's OpenNewScene so the panel starts out matching the
        // effects already in use.
        startAnimation = ons.startAnimation;
        endAnimation = ons.endAnimation;

        // Every start toggle is cleared before the switch ticks one, so a tick left from an
        // earlier state never remains beside the new one.
        stNone.isOn = false;
        stRandom.isOn = false;
        stLeftCenter.isOn = false;
        stTopCenter.isOn = false;
        stRightCenter.isOn = false;
        stBottomCenter.isOn = false;
        stEyeOpening.isOn = false;
        stTornado.isOn = false;
        stAppear.isOn = false;
        switch (startAnimation)
        {
            case EnumStartAnimation.none:
                stNone.isOn = true;
                break;
            case EnumStartAnimation.random:
                stRandom.isOn = true;
                break;
            case EnumStartAnimation.left_center:
                stLeftCenter.isOn = true;
                break;
            case EnumStartAnimation.top_center:
                stTopCenter.isOn = true;
                break;
            case EnumStartAnimation.right_center:
                stRightCenter.isOn = true;
                break;
            case EnumStartAnimation.bottom_center:
                stBottomCenter.isOn = true;
                break;
            case EnumStartAnimation.eye_opening:
                stEyeOpening.isOn = true;
                break;
            case EnumStartAnimation.tornado:
                stTornado.isOn = true;
                break;
            case EnumStartAnimation.appear:
                stAppear.isOn = true;
                break;
        }

        etNone.isOn = false;
        etRandom.isOn = false;
        etCenterLeft.isOn = false;
        etCenterTop.isOn = false;
        etCenterRight.isOn = false;
        etCenterBottom.isOn = false;
        etEyeOpening.isOn = false;
        etTornado.isOn = false;
        etAppear.isOn = false;
        switch (endAnimation)
        {
            case EnumEndAnimation.none:
                etNone.isOn = true;
                break;
            case EnumEndAnimation.random:
                etRandom.isOn = true;
                break;
            case EnumEndAnimation.center_left:
                etCenterLeft.isOn = true;
                break;
            case EnumEndAnimation.center_top:
                etCenterTop.isOn = true;
                break;
            case EnumEndAnimation.center_right:
                etCenterRight.isOn = true;
                break;
            case EnumEndAnimation.center_bottom:
                etCenterBottom.isOn = true;
                break;
            case EnumEndAnimation.eye_opening:
                etEyeOpening.isOn = true;
                break;
            case EnumEndAnimation.tornado:
                etTornado.isOn = true;
                break;
            case EnumEndAnimation.appear:
                etAppear.isOn = true;
                break;
        }
    }
	
	// Update is called once per frame
	void Update () {
        frameCount++;
        if (frameCount > deltaFrame)
        {
            frameCount = 0;
            // Because this object survives scene loads, OpenNewScene is looked up again on each
            // push instead of reusing the old reference, so a new scene's instance gets the
            // current choices within about 51 frames.
            ons = GameObject.FindObjectOfType<OpenNewScene>();
            ons.startAnimation = startAnimation;
            ons.endAnimation = endAnimation;
        }
	}

    /// <summary>
    /// Maps a button's string argument to an effect; an unknown string leaves startAnimation
    /// unchanged but still writes it back. Nothing happens when no OpenNewScene is found.
    /// </summary>
    public void ChangeStartAnimaton(string newAnim)
    {
        ons = GameObject.FindObjectOfType<OpenNewScene>();
        if (ons != null)
        {
            switch (newAnim)
            {
                case "random":
                    startAnimation = EnumStartAnimation.random;
                    break;
                case "left_center":
                    startAnimation = EnumStartAnimation.left_center;
                    break;
                case "top_center":
                    startAnimation = EnumStartAnimation.top_center;
                    break;
                case "right_center":
                    startAnimation = EnumStartAnimation.right_center;
                    break;
                case "bottom_center":
                    startAnimation = EnumStartAnimation.bottom_center;
                    break;
                case "eye_opening":
                    startAnimation = EnumStartAnimation.eye_opening;
                    break;
                case "tornado":
                    startAnimation = EnumStartAnimation.tornado;
                    break;
                case "none":
                    startAnimation = EnumStartAnimation.none;
                    break;
                case "appear":
                    startAnimation = EnumStartAnimation.appear;
                    break;
            }
            ons.startAnimation = startAnimation;
        }
    }

    /// <summary>
    /// Accepts the same names as ChangeStartAnimaton: "left_center" and the other side names map to
    /// the reversed center_ values of EnumEndAnimation, so one set of button arguments serves both
    /// groups.
    /// </summary>
    public void ChangeEndAnimaton(string newAnim)
    {
        ons = GameObject.FindObjectOfType<OpenNewScene>();
        if (ons != null)
        {
            switch (newAnim)
            {
                case "random":
                    endAnimation = EnumEndAnimation.random;
                    break;
                case "left_center":
                    endAnimation = EnumEndAnimation.center_left;
                    break;
                case "top_center":
                    endAnimation = EnumEndAnimation.center_top;
                    break;
                case "right_center":
                    endAnimation = EnumEndAnimation.center_right;
                    break;
                case "bottom_center":
                    endAnimation = EnumEndAnimation.center_bottom;
                    break;
                case "eye_opening":
                    endAnimation = EnumEndAnimation.eye_opening;
                    break;
                case "tornado":
                    endAnimation = EnumEndAnimation.tornado;
                    break;
                case "none":
                    endAnimation = EnumEndAnimation.none;
                    break;
                case "appear":
                    endAnimation = EnumEndAnimation.appear;
                    break;
            }
            ons.endAnimation = endAnimation;
        }
    }

    /// <summary>
    /// Lets the UI randomise the loading screen; a ChangeProgressStaff must exist in the scene.
    /// </summary>
    public void RandomizeLoadingScene()
    {
        ChangeProgressStaff cps = GameObject.FindObjectOfType<ChangeProgressStaff>();
        cps.RandomizeLoadingScene();
    }

    /// <summary>
    /// Sets LoadSceneScript.waitTime from the slider, then relabels every Text object named "Text
    /// delay time".
    /// </summary>
    public void ChangeWaitTime(Slider slider)
    {
        LoadSceneScript lss = GameObject.FindObjectOfType<LoadSceneScript>();
        lss.waitTime = slider.value;
        foreach (Text textOfWaitTime in GameObject.FindObjectsOfType<Text>())
        {
            if (textOfWaitTime.gameObject.name == "Text delay time")
            {
                // Truncates to two decimals: 1.237 gives (int)123.7 = 123, then 123 / 100f = 1.23,
                // shown as "Delay time = 1.23 sec".
                textOfWaitTime.text = "Delay time = " + (int)(lss.waitTime * 100f) / 100f + " sec";
            }
        }
    }

}
