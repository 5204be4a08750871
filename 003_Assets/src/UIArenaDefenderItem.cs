/*
 * Fills one defender grid cell. A hero shows its color frame, head icon, level and stars. Any data
 * that is not a HeroInfo, null included, shows the empty-slot container instead.
 */
using UnityEngine;

public class UIArenaDefenderItem : UIGridItem
{
    public tk2dSprite Color;
    public tk2dSprite Icon;
    public TextMesh TextLevel;
    public UIStars Stars;
    public GameObject Container;
    public GameObject Container_None;

    HeroInfo _info;

    protected override void DoSetData(IGridDataHolder data)
    {
        _info = data as HeroInfo;
        if (_info == null)
        {
            Container.SetActive(false);
            Container_None.SetActive(true);
        }
        else
        {
            Container.SetActive(true);
            Container_None.SetActive(false);
            // The frame sprite name ends with the color enum's integer value.
            Color.SetSprite("hero_icon_frame_" + (int)_info.heroConfig.color);
            Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _info.heroConfig.icon);
            TextLevel.text = _info.heroData.level.ToString();
            Stars.SetValueWithoutAnimation(_info.heroData.star);
        }
    }
}
