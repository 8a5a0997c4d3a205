/*
 * A screen with a list longer than its panel: InitScroll() does what Init() does, and the list can
 * be moved by up to _Pages (viewport units) that SetPageSize sets.
 */
public class ScrollAndPaging : GUIItemsManager
{
    public float _Pages;

    public void InitScroll()
    {
        Init();
    }

    public void SetPageSize(float pPages)
    {
        _Pages = pPages;
    }
}
