/*
 * Sub tab for the first-charge gift: on show it marks the offer as clicked, queues the FirstCharge
 * track point and rebuilds its content. Refresh reads the gift id from game config, sets the claim
 * button masks from FirstChargeState, and places up to three goods items in a row, each with its
 * own tips popup. A hero card among the goods sets _heroConfig and loads a hero avatar that plays
 * a random animation on tap. Hiding destroys the avatar, items and tips.
 */
using System.Collections.Generic;
using proto;
using UnityEngine;

public class UICharge_First : UISubBase
{
    public tk2dUIItem ButtonAward;
    public tk2dUIItem ButtonGoCharge;
    public GameObject ButtonMask;
    public GameObject ButtonAwarded;
    public GameObject UIAwardItemContainer;
    public tk2dUIItem HeroContainer;
    Hero _heroAvatar;
    public GoodsTips PrefabTips;
    public UIGoodsItem PrefabGoodsItem;

    private readonly List<UIGoodsItem> _awardItems = new List<UIGoodsItem>();
    /// <summary>
    /// One tips object per award item; emptied together with the items in ClearAwards.
    /// </summary>
    private readonly Dictionary<UIGoodsItem, GoodsTips> _tips = new Dictionary<UIGoodsItem, GoodsTips>();
    private HeroConfig _heroConfig;
    /// <summary>
    /// Zero means not read yet; Refresh parses it from game config and tries again while it stays
    /// 0.
    /// </summary>
    private int _giftId = 0;
    private float _firstSize = 0;
    private float _inited = 0;
    /// <summary>
    /// Icon id the current avatar was created with; ClearAvatar passes it to DestroyUnitAnim so
    /// teardown does not depend on _heroConfig, which Refresh may replace.
    /// </summary>
    private int _avatarID;

    protected override void _Awake()
    {
        base._Awake();

        ButtonAward.OnClick += OnButtonAwardClick;
        ButtonGoCharge.OnClick += OnButtonChargeClick;
        HeroContainer.OnClick += OnHeroClick;
    }

    void OnHeroClick()
    {
        if (_heroAvatar != null)
        {
            // Random.Range with ints excludes the upper bound, so one of animation indices 1 to 8
            // plays.
            _heroAvatar.PlayByIndex(Random.Range(1, 9));
        }
    }

    void OnButtonAwardClick()
    {
        // Only the avail state sends the claim request.
        switch(mySingleton<MyChargeManager>.Instance.FirstChargeState)
        {
            case MyChargeManager.FirstChargeStateDef.unavail:
                break;
            case MyChargeManager.FirstChargeStateDef.avail:
                mySingleton<MyNetManager>.Instance.playerController.GetFirstChargeAward();
                break;
            case MyChargeManager.FirstChargeStateDef.awarded:
                break;
        }
    }

    void OnButtonChargeClick()
    {
        // The panel found by name is closed directly, so the rank activity panel must be on the
        // current layer when this button is pressed.
        var rankui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_RankActivity) as UIRankActivity;
        rankui.Close();

       mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Charge, 0);
    }

    protected override void _SetShow()
    {
        base._SetShow();
        gameObject.SetActive(true);

        mySingleton<MyChargeManager>.Instance.FirstChargeClicked = true;

        mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.FirstCharge);

        // An avatar left from the last show is removed before Refresh may build a new one.
        ClearAvatar();

        Refresh();
    }

    protected override void _SetHide()
    {
        base._SetHide();
        ClearAvatar();

        ClearAwards();
        gameObject.SetActive(false);
    }

    public void Refresh()
    {
        if (_giftId == 0)
        {
            var s = mySingleton<MyConfigManager>.Instance.GetGameConfig("first_charge_gift_id");
            // Brackets are stripped before parsing, e.g. "[12]" gives 12; if parsing fails
            // TryParse leaves _giftId at 0.
            var sd = s.Replace("[", string.Empty).Replace("]", string.Empty);
            int.TryParse(sd, out _giftId);
        }

        switch (mySingleton<MyChargeManager>.Instance.FirstChargeState)
        {
            case MyChargeManager.FirstChargeStateDef.unavail:
                ButtonMask.SetActive(true);
                ButtonAwarded.SetActive(false);
                break;
            // Only the mask changes here, so ButtonAwarded keeps whatever state it had.
            case MyChargeManager.FirstChargeStateDef.avail:
                ButtonMask.SetActive(false);
                break;
            case MyChargeManager.FirstChargeStateDef.awarded:
                ButtonMask.SetActive(true);
                ButtonAwarded.SetActive(true);
                break;
        }

        // Old items and tips are destroyed on every refresh; if the gift config is missing the tab
        // stays empty.
        ClearAwards();
        GiftConfig gift_config = mySingleton<MyChargeManager>.Instance.GetGiftConfig(_giftId);
        if (gift_config == null) return;
  
        UIGoodsItem last_item = null;
        GoodsConfig goods_config = null;
        if (gift_config.goods_id.Length > 0)
        {
            // At most three goods are shown; goods_num is read at the same index.
            int len = Mathf.Min(3, gift_config.goods_id.Length);
            for (int i = 0; i < len; ++i)
            {
                int gid = gift_config.goods_id[i];
                if (gid > 0)
                {
                    int num = gift_config.goods_num[i];
                    goods_config = mySingleton<MyGoodsManager>.Instance.GetGoodsConfig(gid);
                    // A hero card's other_data selects the hero whose avatar loads; with several
                    // hero cards the last one found sets _heroConfig.
                    if (goods_config.type == GoodsType.HeroCard)
                    {
                        _heroConfig = mySingleton<MyHeroManager>.Instance.GetHeroConfig(goods_config.other_data);
                        if (_heroConfig != null)
                        {
                            LoadAvatar();
                        }
                    }
                    // Each item is placed from the last one actually added, so skipped ids leave
                    // no gap.
                    last_item = AddAwards(last_item);
                    last_item.SetData(new GoodsNode().Init(1, gid, num, 0, 1, 0, goods_config));
                    _awardItems.Add(last_item);
                    SetTips(last_item, goods_config);
                }
            }
        }
       
    }

    private void SetTips(UIGoodsItem item, GoodsConfig config)
    {
        GoodsTips tips = null;
        // A map miss builds a tips object 50 units above the item and registers it with the item's
        // tk2dUIItem; since ClearAwards empties the map before each rebuild, every refresh creates
        // new ones.
        if (!_tips.TryGetValue(item, out tips))
        {
            tk2dUIItem uiItem = item.GetComponent<tk2dUIItem>();
            tips = UnityEngine.Object.Instantiate(PrefabTips) as GoodsTips;
            tips.transform.parent = item.transform;
            tips.transform.localScale = Vector3.one;
            tips.transform.localPosition = new Vector3(0, 50);
            tips.Register(uiItem);
            _tips[item] = tips;
        }

        tips.SetData(config);
    }

    private UIGoodsItem AddAwards(UIGoodsItem lastItem)
    {
        UIGoodsItem item = UnityEngine.Object.Instantiate(PrefabGoodsItem) as UIGoodsItem;
        item.transform.parent = UIAwardItemContainer.transform;

        if (lastItem != null)
        {
            Vector3 pos = lastItem.transform.localPosition;
            // Items step 126 units along x: the first at 0, then 126, then 252.
            pos.x += 126;
            item.transform.localPosition = pos;
        }
        else
        {
            item.transform.localPosition = Vector3.zero;
        }

        item.transform.localScale = Vector3.one;

        return item;
    }

    private void ClearAwards()
    {
        foreach (var item in _awardItems)
        {
            UnityEngine.Object.Destroy(item.gameObject);
        }
        _awardItems.Clear();

        foreach (var tip in _tips.Values)
        {
            UnityEngine.Object.Destroy(tip.gameObject);
            tip.Dispose();
        }
        _tips.Clear();
    }

    public void LoadAvatar()
    {
        if (_heroConfig != null)
        {
            // Builds at once when the asset is cached, otherwise downloads it and builds in the
            // SetAvatar callback.
            if (UnitFactory.Instance.IsCache(_heroConfig.icon))
            {
                SetAvatar();
            }
            else
            {
                UnitFactory.Instance.AssetBundleDownload(_heroConfig.id, GameUtility.AssetBundleType.Unit, SetAvatar);
            }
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

    /// <summary>
    /// Removes the previous avatar and returns if the tab is inactive or has no hero; otherwise the
    /// unit is parented to HeroContainer at double scale, put on layer 8 with sorting layer 3,
    /// order 33, and set idle.
    /// </summary>
    void SetAvatar(UnitResource resource = null)
    {
        ClearAvatar();
        if (!gameObject.activeInHierarchy)
        {
            return ;
        }

        if (_heroConfig == null)
        {
            return;
        }

        GameObject hero = UnitFactory.Instance.CreateUnitAnim(_heroConfig.id);
        _avatarID = _heroConfig.icon;
        _heroAvatar = hero.GetComponent<Hero>() as Hero;

        _heroAvatar.transform.parent = HeroContainer.transform;
        _heroAvatar.transform.localPosition = Vector3.zero;
        _heroAvatar.transform.localScale = new Vector3(2f, 2f, 1f);
        GameObject go = (_heroAvatar.GetComponentInChildren<SmoothMoves.BoneAnimation>() as SmoothMoves.BoneAnimation).gameObject;
        _heroAvatar.gameObject.layer = 8;
        go.gameObject.layer = 8;
        go.renderer.sortingLayerID = 3;
        go.renderer.sortingOrder = 33;
        _heroAvatar.PlayByName("idle");
    }
}
