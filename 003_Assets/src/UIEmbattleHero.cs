/*
 * Portrait cell on the embattle screen, used both in the hero list and in the bucket of chosen
 * heroes. Binding a HeroInfo fills the level, frame, head icon and stars. The cell is masked when
 * the hero already sits in the bucket. HP and energy bars are shown only when the hero manager has
 * an attribute delegate registered for the current battle type.
 */
using UnityEngine;

public class UIEmbattleHero : UIGridItem
{
    public tk2dUIItem UIItem;
    public tk2dSprite Icon;
    public tk2dSprite Color;    
    public TextMesh Level;
    public bool IsBucketHero;
    public UIStars Stars;
    public GameObject Mask;

    public GameObject Progresses;
    public tk2dUIProgressBar ProgressHp;
    public tk2dUIProgressBar ProgressMp;
    public TextMesh DeadText;

    private HeroInfo _Info;
    // Use this for initialization
    void Awake()
    {
        UIItem.OnClick += _OnListHeroClick;

        DeadText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("embattle_dead");
    }


    protected override void DoSetData(IGridDataHolder data)
    {
        _Info = data as HeroInfo;

        if (_Info == null)
            return;
        Level.text = _Info.heroData.level.ToString();
        Color.SetSprite("hero_icon_frame_"+(ushort)_Info.heroConfig.color);
        Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _Info.heroConfig.id);
        // Setting MaxValue to the star count shows every star filled, with no empty slots.
        Stars.MaxValue = _Info.heroData.star;
        Stars.SetValueWithoutAnimation(_Info.heroData.star);
        Mask.SetActive(UIEmbattle.Current.BucketHeroExists(_Info));

        if (mySingleton<MyHeroManager>.Instance.HeroAttDelegateRegistered(UIEmbattle.Current.BattleType))
        {
            SetProgresses();
            Progresses.SetActive(true);
        }
        else
        {
            Progresses.SetActive(false);
        }
    }

    void SetProgresses()
    {
        proto.p_hero_attr attr = mySingleton<MyHeroManager>.Instance.GetHeroAttr(UIEmbattle.Current.BattleType, _Info.id);

        // With no stored attributes the hero counts as fresh: full HP, empty energy, and not dead.
        if (attr == null)
        {
            ProgressHp.Value = 1.0f;
            ProgressMp.Value = 0.0f;
            DeadText.gameObject.SetActive(false);
        }
        else
        {
            // HP is the stored value over the hero's maximum, so 300 of 1200 gives 0.25. Energy is
            // divided by 1000, so 500 fills half the bar.
            ProgressHp.Value = (float)attr.hp / _Info.heroData.hp;
            ProgressMp.Value = attr.energy / 1000.0f;
            DeadText.gameObject.SetActive(attr.hp <= 0);
        }
    }

    void _OnListHeroClick()
    {
        // Calls the screen's handler by name, for a bucket click or a list click, and passes this
        // cell.
        if (IsBucketHero)
            UIEmbattle.Current.gameObject.SendMessage("_OnBucketHeroClick", this);
        else
            UIEmbattle.Current.gameObject.SendMessage("_OnListHeroClick", this);
    }

    public HeroInfo HeroInfo { get { return _Info; } }

    #region AnimationFunctions

    public void Show()
    {
    }

    public void Hide()
    {
    }

    #endregion
}
