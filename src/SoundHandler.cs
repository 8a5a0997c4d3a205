/*
 * Plays game sounds. One-shot clips play at the world origin at volume 2, and most of them are
 * gated on the "Sound" setting. Looping gallop and idle sounds are instantiated from prefabs. The
 * scene's GameBGSound AudioSource follows the "Music" setting. Start seeds default settings once,
 * finds the background object, applies the music setting and only then publishes the static
 * instance, so callers must not use instance before this Start has run.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour
{
    public static SoundHandler instance;
    public AudioClip _HorseGallopSound;

    public AudioClip _GameStartGateSound;
    public AudioClip _IdleSound;
    public AudioClip _GameCompletedSound;
    public AudioClip _GameStartCheerSound;
    public AudioClip _HorseSelection;
    public AudioClip _RaceWonSound;
    public AudioClip _RaceLossSound;
    public AudioClip _GameStartSound;
    public AudioClip[] _CountDown;

    public AudioClip _ButtonClick;
    public AudioClip _ButtonBetPageClick;

    float mfTime;

    public Transform _GaloopPrefab;
    public Transform _IdleSoundPrefab;

    public GameObject _MenuMusicObject;
    public GameObject _GameBGSound;

    public Transform _CreatedGloopSound;
    public Transform _CreatedIdleSound;

    /// <summary>
    /// Static flag shared with GameOverSoundPrefabDisable. It starts true and keeps its value
    /// across scene loads once the first persistent copy clears it.
    /// </summary>
    public static bool _BgSoundOn=true;

    void Start()
    {
		// For Sound Check
		if(PlayerPrefs.GetInt("SoundCheck") == 0)
		{
			PlayerPrefs.SetInt("Sound", 1);
			PlayerPrefs.SetInt("Music", 1);
			PlayerPrefs.SetInt("GallopMusic", 1);

			PlayerPrefs.SetInt("GraphicsSetting",1);
			PlayerPrefs.SetInt("PushNotificationSettings",1);
			PlayerPrefs.SetInt("ActivityMsgSettings",1);
			PlayerPrefs.SetInt("VibrationSettings",1);
			PlayerPrefs.SetInt("SoundCheck",1);
		}
        // The scene must contain an active object named GameBGSound with an AudioSource, because
        // the next call uses it without a null check.
        _GameBGSound = GameObject.Find("GameBGSound");
        BgSoundEnableDisable(false);
        instance = this;
    }

    /// <summary>
    /// pCountDownValue is 1-based: a value of 3 plays _CountDown[2]. A value of 0, or one above the
    /// array length, throws before the null check is reached.
    /// </summary>
    public void CountDownSound(int pCountDownValue)
    {
        if (_CountDown[pCountDownValue - 1] != null && PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioSource.PlayClipAtPoint(_CountDown[pCountDownValue - 1], Vector3.zero, 2f);
        }
    }

    /// <summary>
    /// The gallop, gate and idle one-shots ignore the "Sound" setting, unlike the other clips here.
    /// </summary>
    public void HorseGallopSound()
    {
        if (_HorseGallopSound != null)
        {
            AudioSource.PlayClipAtPoint(_HorseGallopSound, Vector3.zero, 2f);
        }
    }

    public void GameStartGateSound()
    {
        if (_GameStartGateSound != null)
        {
            AudioSource.PlayClipAtPoint(_GameStartGateSound, Vector3.zero, 2f);
        }
    }

    public void IdleSound()
    {
        if (_IdleSound != null)
        {
            AudioSource.PlayClipAtPoint(_IdleSound, Vector3.zero, 2f);
        }
    }

    public void GameCompletedSound()
    {
        if (_GameCompletedSound != null && PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioSource.PlayClipAtPoint(_GameCompletedSound, Vector3.zero, 2f);
        }
    }

    public void GameStartCheerSound()
    {
        if (_GameStartCheerSound != null && PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioSource.PlayClipAtPoint(_GameStartCheerSound, Vector3.zero, 2f);
        }
    }

    // HorseSelection
    public void HorseSelectionSound()
    {
        if (_HorseSelection != null && PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioSource.PlayClipAtPoint(_HorseSelection, Vector3.zero, 2f);
        }
    }

    // WonSound
    public void RaceWonSound()
    {
        if (_RaceWonSound != null && PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioSource.PlayClipAtPoint(_RaceWonSound, Vector3.zero, 2f);
        }
    }

    // LossSound
    public void RaceLossSound()
    {
        if (_RaceLossSound != null && PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioSource.PlayClipAtPoint(_RaceLossSound, Vector3.zero, 2f);
        }
    }
    // GameStartSound	
    public void GameStartSound()
    {
        if (_GameStartSound != null && PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioSource.PlayClipAtPoint(_GameStartSound, Vector3.zero, 2f);
        }
    }

    public void ButtonClick()
    {
        if (_ButtonClick != null && PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioSource.PlayClipAtPoint(_ButtonClick, Vector3.zero, 2f);
        }
    }

    public void ButtonBetPageClick()
    {
        if (_ButtonBetPageClick != null && PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioSource.PlayClipAtPoint(_ButtonBetPageClick, Vector3.zero, 2f);
        }
    }

    /// <summary>
    /// Both branches instantiate the prefab, so _CreatedGloopSound is always set afterwards. When
    /// "GallopMusic" is off, the copy exists but its AudioSource is disabled.
    /// </summary>
    public void GameGaloopSoundPrefab()
    {
        if (PlayerPrefs.GetInt("GallopMusic") == 1)
        {
            _CreatedGloopSound = Instantiate(_GaloopPrefab) as Transform;
        }
        else
        {
            _CreatedGloopSound = Instantiate(_GaloopPrefab) as Transform;
            _CreatedGloopSound.GetComponent<AudioSource>().enabled = false;
        }
    }

    public void GameIdleSoundPrefab()
    {
        // The copy must be stored before IdleSoundEnableDisable runs, because that method reads
        // _CreatedIdleSound.
        _CreatedIdleSound = Instantiate(_IdleSoundPrefab) as Transform;
        IdleSoundEnableDisable();
    }

    public void GameMainMenuSound()
    {
    }

    /// <summary>
    /// Needs _CreatedIdleSound to exist. A "Sound" value other than 0 or 1 leaves the source as it
    /// was.
    /// </summary>
    public void IdleSoundEnableDisable()
    {
        switch (PlayerPrefs.GetInt("Sound"))
        {
            case 0:
                _CreatedIdleSound.GetComponent<AudioSource>().enabled = false;
                break;
            case 1:
                _CreatedIdleSound.GetComponent<AudioSource>().enabled = true;
                break;
        }
    }

    /// <summary>
    /// Passing true always mutes the background music. Passing false, as Start does, makes it
    /// follow the "Music" setting.
    /// </summary>
    public void BgSoundEnableDisable(bool pGameStart)
    {
        switch (pGameStart)
        {
            case false:
                switch (PlayerPrefs.GetInt("Music"))
                {
                    case 0:
                        _GameBGSound.GetComponent<AudioSource>().enabled = false;
                        break;
                    case 1:
                        _GameBGSound.GetComponent<AudioSource>().enabled = true;
                        break;
                }
                break;
            case true:
                _GameBGSound.GetComponent<AudioSource>().enabled = false;
                break;
        }

    }
}
