/*
 * Lets the player raise a hero's star level by spending that hero's star goods, and shows the
 * stars and the material cost of the next step. The cost comes from the hero config's materials
 * array, indexed by the current star count; a star count at or past its length means the hero is
 * at the maximum. SetHero stores the hero and refreshes, which redraws the stars and the cost
 * icon. The button sends an upgrade request after the player confirms.
 */
using System.Collections.Generic;
using System.Linq;


public class UIHeroes_Upgrade : UIMovingSubBase, IHeroesSubPanel
{
    public tk2dUIItem ButtonUpgrade;
    public UIGoodsItem Icon;
    public UIStars Stars;
    public UnityEngine.TextMesh TextUpgrade;

    HeroInfo _heroInfo;
    protected override void _Awake()
    {
        base._Awake();
        ButtonUpgrade.OnClick += OnUpgradeClick;

        TextUpgrade.text = MyLanguageManager.Instance.GetSysText("heroes_upgrade_label");
    }

    void OnUpgradeClick()
    {
        // Clicks are ignored until a hero with server data has been set.
        if (_heroInfo == null ||
            _heroInfo.heroData == null)
        {
            return;
        }
        GoodsTypeCollection collection = MyGoodsManager.Instance.GetCollection(_heroInfo.heroConfig.star_goods);
        if (_heroInfo.heroData.star < _heroInfo.heroConfig.materials.Length)
        {
            // For example, star 2 with materials [10, 20, 40] needs 40 goods.
            int starNumNeed = _heroInfo.heroConfig.materials[_heroInfo.heroData.star];
            if (collection.Count >= starNumNeed)
            {
                HeroStarUpgradeConfig upgradeConfig = MyHeroManager.Instance.GetUpgradeConfig(_heroInfo.heroData.star);
                MyUIManager.Instance.ShowMessageBox(string.Format(MyLanguageManager.Instance.GetSysText("hero_starup_tint"),
                    starNumNeed, _heroInfo.heroConfig.name), UIMessageBoxType.OkCancel, delegate(UIMessageBoxConfirmType type)
                {
                    if (type == UIMessageBoxConfirmType.OK)
                    {
                        proto.m_hero_upgrade_star_tos req = new proto.m_hero_upgrade_star_tos();
                        req.hero_id = _heroInfo.id;
                        // The request names the first entry of the owned collection as the goods
                        // id and asks for the full required count.
                        req.goods_list.Add(new proto.p_goods_list()
                        {
                            goods_id = collection.List.First.Value.Id,
                            num = starNumNeed
                        });
                        MyNetManager.Instance.heroController.UpgradeStar(req);
                    }
                });
            }
            else
            {
                // When there are not enough goods, a text tint appears instead of the confirmation
                // dialog.
                MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetSysText("hero_starup_material_tint"));
            }
        }
        else
        {
            MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetSysText("hero_star_max_tint"));
        }
    }

    public void SetHero(HeroInfo info)
    {
        _heroInfo = info;
        Refresh();
    }

    protected override void _RefreshSubUI()
    {
        base._RefreshSubUI();
        if (_heroInfo == null ||
            _heroInfo.heroData == null)
        {
            return;
        }
        // Shows one more than the stored star count, capped at 5: star 0 shows one star, and star
        // 4 or above shows five.
        Stars.SetValueWithoutAnimation(UnityEngine.Mathf.Min(5, _heroInfo.heroData.star + 1));
        if (_heroInfo.heroData.star < _heroInfo.heroConfig.materials.Length)
        {
            Icon.gameObject.SetActive(true);
            int needCount = _heroInfo.heroConfig.materials[_heroInfo.heroData.star];
            int haveCount = MyGoodsManager.Instance.GetCountByTypeID(_heroInfo.heroConfig.star_goods);
            Icon.SetData(new GoodsNode().Init(0, _heroInfo.heroConfig.star_goods, needCount, 0, 1, 0, 
                MyGoodsManager.Instance.GetGoodsConfig(_heroInfo.heroConfig.star_goods), -1));
            // The count text turns red when the owned amount is below the requirement, matching
            // the case where the button shows the material tint.
            Icon.Count.color = (haveCount < needCount) ? UnityEngine.Color.red : UnityEngine.Color.white;
        }
        else
        {
            Icon.gameObject.SetActive(false);
        }
    }

    public HeroInfo Info
    {
        get { return _heroInfo; }
    }
}
