/*
 * Color tables indexed by quality color, and the roster cell that shows one hero. The cell draws
 * its frame and portrait from the hero's config. A hero without data gets the mask, the config
 * stars and a material count. An owned hero shows its level and its current stars. Tint shows when
 * enough material is held, or when an owned hero has better equipment available.
 */
using UnityEngine;

public static class OutlineColors
{
    /// <summary>
    /// Indexed by the numeric color value: 0 is black and 1 is white, followed by three colors
    /// given in 0–255 steps, so valid indices are 0 to 4.
    /// </summary>
    public static Color[] hero = {
            Color.black,
            Color.white,
            /*绿色*/
            new Color(142f / 255f, 218f / 255f, 32f / 255f, 255f / 255f),
            /*蓝色*/
            new Color(50f / 255f, 159f / 255f, 251f / 255f, 255f / 255f), 
            /*紫色*/
            new Color(255f / 255f, 139f / 255f, 255f / 255f, 255f / 255f), 
        };
    public static Color[] goods = {
            Color.black,
            Color.white,
            /*绿色*/
            new Color(156f / 255f, 247f / 255f, 39f / 255f, 255f / 255f),
            /*蓝色*/
            new Color(39f / 255f , 230f / 255f, 247f / 255f, 255f / 255f), 
            /*紫色*/
            new Color(230f / 255f , 39f / 255f, 247f / 255f, 255f / 255f), 
        };
    public static Color[] cardAcquiredBg = {
           Color.black,
           new Color(221 / 255f, 221 / 255f, 221 / 255f, 1),
           new Color(115 / 255f, 238 / 255f, 135 / 255f, 1),
           new Color(119 / 255f, 179 / 255f, 238 / 255f, 1),
           new Color(192 / 255f, 118 / 255f, 238 / 255f, 1),

        };


}


public class UIHeroes_ListItem : UIGridItem
{
    public tk2dUIItem UIItem;
    public TextMesh HeroLevel;
    public tk2dBaseSprite HeroColor;
    public tk2dBaseSprite HeroIcon;
    public TextMesh FragmentCount;
    public UIStars Stars;

    public GameObject Mask;
    
    public GameObject Tint;

    private HeroInfo _Info;

    private void Awake()
    {
        
        UIItem.OnClick += OnItemClick;
    }

    void Start()
	{
	    
	}

    void Update()
	{
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _Info = data as HeroInfo;
        if (_Info == null) return;
        // The frame sprite uses the numeric color, e.g. "hero_icon_frame_3". The portrait is the
        // config id as text in the hero head atlas.
        HeroColor.SetSprite("hero_icon_frame_" + (int)_Info.heroConfig.color);
        HeroIcon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), "" + _Info.heroConfig.id);
        if (_Info.heroData == null)//没有
        {
            Mask.SetActive(true);
            Stars.SetValueWithoutAnimation(_Info.heroConfig.star);
            FragmentCount.gameObject.SetActive(true);
            FragmentCount.text = _Info.MaterialCurrent + "/" + _Info.MaterialNeeded;
            HeroLevel.gameObject.SetActive(false);
            HeroLevel.text = string.Empty;
        }
        else
        {
            Mask.SetActive(false);
            FragmentCount.gameObject.SetActive(false);
            Stars.SetValueWithoutAnimation(_Info.heroData.star);
            HeroLevel.text = _Info.heroData.level.ToString();
            HeroLevel.gameObject.SetActive(true);
        }

        // A MaterialNeeded of 0 never counts as ready, so such a hero can light Tint only through
        // the equipment check, and that check runs only for heroes with data.
        Tint.SetActive((_Info.MaterialCurrent >= _Info.MaterialNeeded && _Info.MaterialNeeded != 0)||(_Info.heroData!=null&&MyGoodsManager.Instance.BetterEquipForHero(_Info.id)));
    }

    void OnItemClick()
    {
        OnClick(this);
    }

    public HeroInfo HeroInfo
    {
        get { return _Info; }
    }
}
