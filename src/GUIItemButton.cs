/*
 * A GUIItem drawn as a GUITexture that shows _texSelectedState while pressed, _texNormalState
 * when enabled and _texDisabledState when disabled; setCamera names the camera that draws it.
 */
using UnityEngine;

public class GUIItemButton : GUIItem
{
    public Texture _texNormalState;
    public Texture _texHoverState;
    public Texture _texSelectedState;
    public Texture _texDisabledState;

    private Camera mCamera;

    public void setCamera(Camera pCamera)
    {
        mCamera = pCamera;
    }

    void OnEnable()
    {
        ShowTexture(_texNormalState);
    }

    void OnDisable()
    {
        ShowTexture(_texDisabledState);
    }

    void OnMouseDown()
    {
        ShowTexture(_texSelectedState);
    }

    protected override void OnMouseUpAsButton()
    {
        ShowTexture(_texNormalState);
        base.OnMouseUpAsButton();
    }

    private void ShowTexture(Texture pTexture)
    {
        GUITexture lTexture = GetComponent<GUITexture>();
        if (lTexture != null && pTexture != null)
            lTexture.texture = pTexture;
    }
}
