/*
 * Keeps one sound object alive across scene loads. The first copy that has _DontDestroyOnLoad set
 * survives and clears SoundHandler._BgSoundOn. Any copy that starts while that flag is false
 * destroys itself.
 */
using UnityEngine;

public class GameOverSoundPrefabDisable : MonoBehaviour
{

    public AudioSource audio;
    public static GameOverSoundPrefabDisable instance;
    bool isCreated;
    public bool _DontDestroyOnLoad;

    void Start()
    {
        if (SoundHandler._BgSoundOn)
        {
            if (_DontDestroyOnLoad)
            {
                DontDestroyOnLoad(transform.gameObject);
                SoundHandler._BgSoundOn = false;
            }
        }
        else
        {
            Destroy(transform.gameObject);
            return;
        }
        instance = this;
        EventManager.GameReadyToComplited += GameReadyToComplited;
    }

    public void ChangePitch()
    {
    }

    void GameReadyToComplited()
    {
        EventManager.GameReadyToComplited -= GameReadyToComplited;
        Destroy(gameObject);
    }
}
