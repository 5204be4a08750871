/*
 * Renders one goods node as a grid item, with a frame by quality colour, an icon from the matching
 * atlas, a stack count and optional tag and corner mask, and forwards clicks to the enclosing
 * UIActivityGoodsList. DoSetData picks the frame prefix and icon atlas by goods type, and
 * GoodsData exposes the node so the list can show its name, description and large copy.
 */
using UnityEngine;

public class UIDayLoginGoodsItem : UIGridItem
{

    public GameObject CornerMask;
    public tk2dSprite FragmentTag;
    public tk2dSprite Icon;
    public tk2dSprite Color;
    public tk2dTextMesh Count;
    public tk2dUIItem UIItem;
    public GameObject Mask;
    public tk2dSlicedSprite SelecdIcon;

    /// <summary>
    /// Node from the last DoSetData; null when the data was not a GoodsNode.
    /// </summary>
    private GoodsNode _goods;
    private string _colorPrefix;
    private GoodsTips _tips;
    private void Awake()
    {
        if (UIItem != null)
        {
            UIItem.OnClick += OnUIItemClick;
        }
    }

    private void OnUIItemClick()
    {
        // Needs a UIActivityGoodsList on this object or a parent, which handles selection and
        // centring.
        var gridlist = GetComponentInParent<UIActivityGoodsList>();
        gridlist.ClickItem(this);   
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _goods = data as GoodsNode;
        // Data that is not a GoodsNode, or a node without config, leaves the previous visuals
        // unchanged.
        if (_goods == null)
        {
            return;
        }
        if (_goods.Config == null)
        {
            Debug.Log("物品配置不存在:" + _goods.TypeId);
            return;
        }

        // Fragments and soul stones use the fragment frame set and show the corner mask, soul
        // stones with their own tag sprite; every other type uses the equipment frame and hides
        // the mask.
        if (_goods.Config.type == GoodsType.Fragments)
        {
            _colorPrefix = "fragment_frame_";
            if (FragmentTag != null)
            {
                FragmentTag.SetSprite("fragment_tag");
            }
            if (CornerMask != null)
            {
                CornerMask.gameObject.SetActive(true);
            }
        }
        else if (_goods.Config.type == GoodsType.SoulStones)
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
        else if (_goods.Config.type == GoodsType.HeroCard)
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
        // The frame sprite name is the prefix plus the numeric colour, e.g. colour 3 on equipment
        // gives equip_frame_3.
        Color.SetSprite(_colorPrefix + (ushort)_goods.Config.color);
        // Soul stones and hero cards take their icon from the hero head atlas at 0.7 scale; other
        // goods use the goods atlas with an Item prefix at full scale.
        if (_goods.Config.type == GoodsType.SoulStones)
        {
            Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _goods.Config.icon);
            Icon.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        }
        else if (_goods.Config.type == GoodsType.HeroCard)
        {
            Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _goods.Config.icon);
            Icon.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
			
        }
        else
        {
            Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetGoodsAtlas(), "Item" + _goods.Config.icon);
            Icon.transform.localScale = Vector3.one;
        }	
        if (Count != null)
        {
            // A count of 1 or less is hidden.
            if (_goods.Number > 1)
            {
                Count.text = _goods.Number.ToString();
                Count.gameObject.SetActive(true);
            }
            else
            {
                Count.gameObject.SetActive(false);
            }
        }
    }

    public void ShowMask()
    {
        if (Mask != null)
        {
            Mask.SetActive(true);
        }
    }

    public void HideMask()
    {
        if (Mask != null)
        {
            Mask.SetActive(false);
        }
    }

    public GoodsNode GoodsData
    {
        get
        {
            return _goods;
        }
    }
}
