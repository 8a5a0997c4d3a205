/*
 * Cycles a material's main texture through three cloud textures, changing it once every
 * _TimeInterval seconds.
 */
using UnityEngine;

public class CloudAnimationHomeRunDerby : MonoBehaviour
{
    public Texture _Cloud;
    public Texture _CloudMove;
    public Texture _CloudMove2;
    public Material _CloudMaterials;

    public enum CloudTexture
    {
        First,
        Second,
        Third
    }

    public CloudTexture _CloudTexture;
    public float _TimeInterval = 1;
    private float mf_Time;
    void Start()
    {
        mf_Time = Time.time;
    }
    void Update()
    {
        // Start sets the timer, so nothing changes until the first interval has passed.
        if ((Time.time - mf_Time) > _TimeInterval)
        {
            mf_Time = Time.time;
            // Each case applies its texture and moves to the next state, so First shows _Cloud,
            // Second _CloudMove, Third _CloudMove2, then it returns to First.
            switch (_CloudTexture)
            {
                case CloudTexture.First:
                    _CloudMaterials.mainTexture = _Cloud;
                    _CloudTexture = CloudTexture.Second;
                    break;

                case CloudTexture.Second:
                    _CloudMaterials.mainTexture = _CloudMove;
                    _CloudTexture = CloudTexture.Third;
                    break;

                case CloudTexture.Third:
                    _CloudMaterials.mainTexture = _CloudMove2;
                    _CloudTexture = CloudTexture.First;
                    break;
            }
        }
    }
}
