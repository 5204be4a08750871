/*
 * Grid cell that shows one guild war reward item: a colored frame, an icon, a count badge and a
 * hover tip built from the item's config. DoSetData picks the frame prefix, icon atlas and scale
 * from the goods type. A click raises the grid OnClick event and then tells the UIGuildWarAward
 * window on top of the current layer which award_id was selected.
 */
using UnityEngine;

public class UIGuildWarGoodsItem : UIGridItem
{
    public GameObject CornerMask;
    public tk2dSprite FragmentTag;
    public tk2dSprite Icon;
    public tk2dSprite Color;
    public tk2dTextMesh Count;
    public tk2dUIItem UIItem;
    public tk2dSlicedSprite SelecdIcon;

    private GuildWarGoodsData _goods;
    private string _colorPrefix;
    private GoodsTips _tips;

    private void Awake()
    {
        if (UIItem != null)
        {
            UIItem.OnClick += OnUIItemClick;
        }
        // Calling GetTips here creates the tip up front, so it exists before any data is set.
        GetTips().Register(UIItem);
    }

    private GoodsTips GetTips()
    {
        if(_tips == null)
        {
            // Parented under this cell at unit scale and 30 units above it, so the tip follows the
            // item.
            _tips = UIFactory.Instance.CreateTipInstance<GoodsTips>(TipsType.tip_Goods);
            _tips.transform.parent = this.transform;
            _tips.transform.localScale = Vector3.one;
            _tips.transform.localPosition = new Vector3(0, 30.0f);
        }
        return _tips;
    }

    private void OnUIItemClick()
    {
        if(OnClick != null)
        {
            OnClick(this);
        }
        // The top window of the current layer is cast to UIGuildWarAward, which receives both the
        // award id and this cell.
        UIGuildWarAward ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildWarAward;
        ui.SetSelecGoods(_goods.award_id, this);
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _goods = data as GuildWarGoodsData;
        // Missing goods or a missing config returns before any sprite or the tip is touched.
        if (_goods.goods == null)
        {
            return;
        }

        if (_goods.goods.Config == null)
        {
            Debug.Log("物品配置不存在:" + _goods.goods.TypeId);
            return;
        }

        // Fragments and soul stones use the fragment frame set with the corner mask shown. Hero
        // cards and all other types use the equipment frame set with the mask hidden.
        if (_goods.goods.Config.type == GoodsType.Fragments)
        {
            _colorPrefix = "fragment_frame_";
            if(FragmentTag != null)
            {
                FragmentTag.SetSprite("fragment_tag");
            }
            if(CornerMask != null)
            {
                CornerMask.gameObject.SetActive(true);
            }
        }
        else if (_goods.goods.Config.type == GoodsType.SoulStones)
        {
            if (FragmentTag != null)
            {
                FragmentTag.SetSprite("equip_soulstone_tag");
            }
            _colorPrefix = "fragment_frame_";
            if (CornerMask != null)
            {
                CornerMask.gameObject.SetActive(true);
            }
        }
        else if (_goods.goods.Config.type == GoodsType.HeroCard)
        {
            _colorPrefix = "equip_frame_";
            if (CornerMask != null)
            {
                CornerMask.gameObject.SetActive(false);
            }
        }
        else
        {
            _colorPrefix = "equip_frame_";
            if (CornerMask != null)
            {
                CornerMask.gameObject.SetActive(false);
            }
        }

        // For example, a fragment whose config color is 3 gets the sprite "fragment_frame_3".
        Color.SetSprite(_colorPrefix + (ushort)_goods.goods.Config.color);

        // Soul stones and hero cards use the hero head atlas, named by the bare icon number, at
        // 0.7 scale. Other goods use the goods atlas with an "Item" prefix at full scale.
        if (_goods.goods.Config.type == GoodsType.SoulStones)
        {
            Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), "" + _goods.goods.Config.icon);
            Icon.transform.localScale = new Vector3(0.7f,0.7f,1.0f);
        }
        else if (_goods.goods.Config.type == GoodsType.HeroCard)
        {
            Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), "" + _goods.goods.Config.icon);
            Icon.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);
        }
        else
        {
            Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetGoodsAtlas(), "Item" + _goods.goods.Config.icon);
            Icon.transform.localScale = Vector3.one;
        }

        if (Count != null)
        {
            // Quantities of 0 or 1 hide the badge.
            if (_goods.goods.Number > 1)
            {
                Count.text = _goods.goods.Number.ToString();
                Count.gameObject.SetActive(true);
            }
            else
            {
                Count.gameObject.SetActive(false);
            }
        }
        GetTips().SetData(MyGoodsManager.Instance.GetGoodsConfig(_goods.goods.TypeId));
        GetTips().TipEnabled = true;
        return;
    }

    public GoodsNode GoodsData
    {
        get
        {
            return _goods.goods;
        }
    }

    private void OnGoodsClick()
    {
        if (OnClick != null)
        {
            OnClick(this);
            DoSetData(_goods.goods);
        }
    }
}
