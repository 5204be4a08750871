/*
 * VIP shop panel with a recommended-hero section driven by the section charge state cached in
 * MyChargeManager. On activation it asks the server for the charge accumulation and draws the
 * cached state through SetRecommended. SetRecommended picks the hero from the gift's hero card and
 * puts the soul stones in the icon with a tooltip. It sets the tag, intro, countdown, claim button
 * and progress from the state and expiry time, then loads the hero model and skill icons. The buy
 * button claims the award once the accumulated charge reaches the need; otherwise it offers to
 * open the charge panel. The end of the countdown redraws the section.
 */
using System;
using Misc.Core.Signals;
using proto;
using UnityEngine;

public class UIShopVip : UIShop
{
    /// <summary>
    /// Values match the integer state in t_section_charge_state.
    /// </summary>
    private enum SectionAccChargeState {
        unavailable = 0,
        available = 1,
        claimed = 2,
        expired = 3
    }

    public GameObject HeroContainer;
    public tk2dSprite Tag;
    public TextMesh Label_Title;
    public TextMesh Hero_Intro;
    public TextMesh ButtonTextClaim;
    public TextMesh ButtonTextClaimed;
    public TextMesh ProgressText;
    public tk2dUIProgressBar Progress;
    public tk2dUIItem ButtonBuy;
    public tk2dUIItem HeroItem;
    public tk2dUIItem ButtonView;
    public tk2dUIItem SkillUIItem;
    public tk2dSprite[] SkillIcons;

    public ShopVipIntroTips Tips;
    public UIGoodsItem Icon;
    public GoodsTips Prefab_Tips;

    public UITimerCounter TimerCounter;

    bool _deactived;
    GoodsTips _tips;
    /// <summary>
    /// Spawned hero model; each SetAvatar replaces it, and ClearAvatar destroys it.
    /// </summary>
    Hero _heroAvatar;
    HeroConfig _heroConfig;
    /// <summary>
    /// Icon id recorded when the model is created and passed back to DestroyUnitAnim.
    /// </summary>
    int _avatarID;

    protected override void _Awake()
    {
        base._Awake();
        HeroItem.OnClick += OnHeroClick;

        ButtonTextClaim.text = MyLanguageManager.Instance.GetSysText("shop_claim");
        ButtonTextClaimed.text = string.Empty;
        Label_Title.text = MyLanguageManager.Instance.GetSysText("shop_recommended");
        TimerCounter.Format = MyLanguageManager.Instance.GetSysText("shop_recommend_timer");
        // The custom formatter passes days, hours, minutes and seconds as {0} to {3}.
        TimerCounter.Formater = new UITimerCounter.TimerFormater(TimerFormater);

        ButtonBuy.OnClick += OnBuyClick;
        SkillUIItem.OnClick += OnSkillClick;

        Tips.Register(ButtonView);

        // A single tooltip instance, created here and parented under the icon at local (210,
        // -110).
        _tips = UnityEngine.Object.Instantiate(Prefab_Tips) as GoodsTips;
        _tips.transform.parent = Icon.transform;
        _tips.transform.localPosition = new Vector3(210f, -110f, 0f);
        _tips.Register(Icon.UIItem);
        _tips.AdjustLocalposition = false;
    }

    void OnSkillClick()
    {
        // Works only after SetRecommended has found a hero.
        if (_heroConfig != null)
        {
            UIShopHeroSkills panel = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Shop_Vip_HeroSkills) as UIShopHeroSkills;
            panel.SetHero(_heroConfig);
        }
    }

    void OnBuyClick()
    {
        t_section_charge_state info = MyChargeManager.Instance.GetSectionChargeState();
        if (info == null) {
            return;
        }

        // Acts only before expiry and while the award is unclaimed.
        if (info.expire_time > ServerTime.Time && info.state != (int)SectionAccChargeState.claimed)
        {
            if (info.charge_acc >= info.charge_need)
            {
                // get
                MyNetManager.Instance.playerController.GetSectionChargeAccAward();
            }
            else
            {
                // The prompt shows the shortfall, e.g. 300 charged of 500 needed gives 200.
                MyUIManager.Instance.ShowMessageBox(string.Format(MyLanguageManager.Instance.GetSysText("shop_recommend_pop"), (info.charge_need - info.charge_acc)), 
                    UIMessageBoxType.OkCancel, (type) => {
                        if (type == UIMessageBoxConfirmType.Ok)
                        {
                            MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Charge);
                        }
                    });
            }
        }
    }

    protected override void _OnActived()
    {
        base._OnActived();
        // The request is sent, then the cached state is drawn at once. The buy button stays hidden
        // unless SetRecommended reaches its state switch.
        MyNetManager.Instance.playerController.GetSectionChargeAcc();
        ButtonBuy.gameObject.SetActive(false);
        SetRecommended();
    }

    protected override void _OnDeactived()
    {
        _deactived = true;
        base._OnDeactived();
    }

    string TimerFormater(TimeSpan timeSpan, string format)
    {
        // For example, 1 day 2 h 3 min 4 s gives format arguments 1, 2, 3, 4.
        string result = string.Format(format, timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        return result;
    }

    public void SetRecommended()
    {
        t_section_charge_state info = MyChargeManager.Instance.GetSectionChargeState();
        if (info == null) {
            return;
        }

        // goods_tid 0 leaves the section as it was.
        if (info.goods_tid == 0) {
            return;
        }

        HeroConfig hero = null;
        GoodsNode node = null;
        GoodsConfig heroGoods = null;

        GiftConfig giftConfig = MyChargeManager.Instance.GetGiftConfig(info.goods_tid);
        // goods_id and goods_num are parallel. If several entries match, the last hero card and
        // the last soul stone entry win.
        for (int j = 0; j < giftConfig.goods_id.Length; j++)
        {
            int node_id = giftConfig.goods_id[j];
            int count = giftConfig.goods_num[j];
            GoodsConfig config = MyGoodsManager.Instance.GetGoodsConfig(node_id);
        
            if (config == null)
            {
                continue;
            }
        
            if (config.type == GoodsType.HeroCard)
            {
                heroGoods = config;
            }	else if (config.type == GoodsType.SoulStones)
            {
                node = new GoodsNode();
                node.Init(0, node_id, count, 0, 1, 0, config, -1);
            }
        }

        // The hero config id comes from the card's other_data. Returning here leaves every visual,
        // and _heroConfig, as they were before.
        if (heroGoods == null || (hero = MyHeroManager.Instance.GetHeroConfig(heroGoods.other_data)) == null)
        {
            return;
        }

        if (node == null)
        {
            Icon.gameObject.SetActive(false);
        }
        else
        {
            Icon.gameObject.SetActive(true);
            Icon.SetData(node);
            _tips.SetData(node.Config);
        }

        _heroConfig = hero;

        Tag.SetSprite("goods_tag_" + info.tag);
        Hero_Intro.text = StringUtil.WarpWord(MyLanguageManager.Instance.GetSysText("hero_feature") + ": " + _heroConfig.desc3, 30);

        // Before expiry the state decides the widgets; after it the section shows as expired.
        if (info.expire_time > ServerTime.Time)
        {
            // Any running countdown is stopped first, so the claimed state leaves it stopped.
            TimerCounter.Stop();
            SectionAccChargeState state = (SectionAccChargeState)info.state;
            // Available, unavailable and any other value draw the same way: countdown and button
            // shown. Only claimed hides the button and shows the claimed text.
            switch (state)
            {
                case SectionAccChargeState.available:
                    TimerCounter.gameObject.SetActive(true);
                    ButtonBuy.gameObject.SetActive(true);
                    ButtonTextClaimed.gameObject.SetActive(false);
                    TimerCounter.StartCountDown(info.expire_time - ServerTime.Time, 0, OnTimerCounter);
                    break;
                case SectionAccChargeState.claimed:
                    TimerCounter.gameObject.SetActive(false);
                    ButtonBuy.gameObject.SetActive(false);
                    ButtonTextClaimed.gameObject.SetActive(true);
                    ButtonTextClaimed.text = MyLanguageManager.Instance.GetSysText("shop_claimed");
                    break;
                default:
                    TimerCounter.gameObject.SetActive(true);
                    ButtonBuy.gameObject.SetActive(true);
                    ButtonTextClaimed.gameObject.SetActive(false);
                    TimerCounter.StartCountDown(info.expire_time - ServerTime.Time, 0, OnTimerCounter);
                    break;
            }
            // Float division, e.g. 300 of 500 gives 0.6.
            Progress.Value = (float)info.charge_acc / info.charge_need;
            ProgressText.text = string.Format("{0}/{1}", info.charge_acc, info.charge_need);
        }
        else
        {
            TimerCounter.gameObject.SetActive(false);
            ButtonBuy.gameObject.SetActive(false);
            ButtonTextClaimed.gameObject.SetActive(true);
            ButtonTextClaimed.text = MyLanguageManager.Instance.GetSysText("shop_recommend_expired");
            Progress.Value = 0f;
            ProgressText.text = string.Empty;
        }
        
        LoadAvatar();

        // Skill icons use the hero's skills after the first, the same rule as UIShopHeroSkills;
        // e.g. 4 skills give 3 icons at most.
        if (_heroConfig != null)
        {
            int[] skills = new int[_heroConfig.skills.Length - 1];
            Array.Copy(_heroConfig.skills, 1, skills, 0, _heroConfig.skills.Length - 1);

            for (int i = 0, imax = Mathf.Min(skills.Length, SkillIcons.Length); i < imax; i++)
            {
                SkillLvConfigInfo config = MySkillManager.Instance.GetSkillConfig(skills[i]);
                SkillIcons[i].SetSprite(MyResourceManager.Instance.GetSkillAtlas(), "s" + config.config.icon);
            }
        }
    }

    /// <summary>
    /// Called when the countdown ends; the redraw then takes the expired branch if the expiry time
    /// has passed.
    /// </summary>
    void OnTimerCounter(object o)
    {
        SetRecommended();
    }

    void OnHeroClick()
    {
        if (_heroAvatar != null)
        {
            // The integer Random.Range excludes the upper bound, so indices 1 to 8 play.
            _heroAvatar.PlayByIndex(UnityEngine.Random.Range(1, 9));
        }
    }
    
    /// <summary>
    /// A model cached under the icon id is built at once; otherwise the bundle is downloaded by
    /// hero id, and SetAvatar runs when it arrives.
    /// </summary>
    public void LoadAvatar()
    {
        if (_heroConfig != null)
        {
            if (UnitFactory.Instance.IsCache(_heroConfig.icon))
            {
                SetAvatar();
                return;
            }
            
            UnitFactory.Instance.AssetBundleDownload(_heroConfig.id, GameUtility.AssetBundleType.Unit, SetAvatar);
        }
    }

    public void ClearAvatar()
    {
        if (_heroAvatar != null)
        {
            UnitFactory.Instance.DestroyUnitAnim(_heroAvatar.gameObject, _avatarID);
            _heroAvatar = null;
        }
    }

    void SetAvatar(UnitResource resource = null)
    {
        // The old model is removed first. If the panel is no longer active, for example when a
        // download finishes after closing, no new model is created.
        ClearAvatar();

        if (gameObject.activeInHierarchy && _heroConfig != null)
        {
            GameObject model = UnitFactory.Instance.CreateUnitAnim(_heroConfig.id);
            _avatarID = _heroConfig.icon;
            _heroAvatar = model.GetComponent<Hero>();
            _heroAvatar.transform.parent = HeroContainer.transform;
            _heroAvatar.transform.localPosition = Vector3.zero;
            // The model is shown at double size in x and y.
            _heroAvatar.transform.localScale = new Vector3(2f, 2f, 1f);

            GameObject animModel = _heroAvatar.GetComponentInChildren<SmoothMoves.BoneAnimation>().gameObject;

            _heroAvatar.gameObject.layer = 8;
            animModel.gameObject.layer = 8;
            animModel.renderer.sortingLayerID = 1;
            animModel.renderer.sortingOrder = 50;
            _heroAvatar.PlayByName("idle");
        }
    }
}
