/*
 * Applies the saved graphics setting to anti-aliasing. instance is set in Start, so calls made
 * earlier find it null.
 */
using UnityEngine;

public class QualityHandler : MonoBehaviour {

    public static QualityHandler instance;

	void Start () {
        instance = this;
	}

    public void UpdateSetting()
    {
        // 0 turns anti-aliasing off and 1 sets 2x; any other value leaves it unchanged.
        switch (PlayerPrefs.GetInt("GraphicsSetting"))
        {
            case 0:
                QualitySettings.antiAliasing = 0;
                break;
            case 1:
                QualitySettings.antiAliasing = 2;
                break;
        }
    }
}
