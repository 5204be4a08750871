/*
 * Displays the GoodsNode it is given, or a GoodsConfig wrapped in a new node. It picks the frame,
 * icon atlas, icon scale and fragment tag from the config's type and color, and shows a count when
 * it is above 1. Color and Icon must be assigned; FragmentTag, CornerMask and Count are optional.
 */
using UnityEngine;

// The goods icon cell: quality frame, icon (hero head for soul stones and hero cards), fragment tag and count.
// Takes a GoodsNode or a GoodsConfig (shown as a node of that type) and reports clicks through UIGridItem.OnClick.
public class UIGoodsItem : UIGridItem
{
    public GameObject CornerMask;
    public tk2dSprite FragmentTag;
    public tk2dSprite Icon;
    public tk2dSprite Color;
    public tk2dTextMesh Count;
    public tk2dUIItem UIItem;

    private GoodsNode _goods;

    private void Awake()
    {
        if (UIItem != null)
        {
            // Subscribed once, in Awake, so the click is forwarded to OnClick no matter how often
            // data is set.
            UIItem.OnClick += OnUIItemClick;
        }
    }

    private void OnUIItemClick()
    {
        if (OnClick != null)
        {
            OnClick(this);
        }
    }

    public GoodsNode GoodsData
    {
        get { return _goods; }
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        GoodsConfig config = data as GoodsConfig;
        // A config is wrapped in a new node built from its id and the config itself, with zeros
        // for the other arguments. Any other data type yields null.
        _goods = config != null ? new GoodsNode().Init(0, config.id, 0, 0, 0, 0, config) : data as GoodsNode;
        if (_goods == null || _goods.Config == null)
        {
            // _goods is updated even on this early return, but the visuals keep showing the
            // previous item.
            return;
        }
        GoodsType type = _goods.Config.type;
        bool fragment = type == GoodsType.Fragments || type == GoodsType.SoulStones;
        if (FragmentTag != null)
        {
            FragmentTag.gameObject.SetActive(fragment);
            if (fragment)
            {
                FragmentTag.SetSprite(type == GoodsType.Fragments ? "fragment_tag" : "equip_soulstone_tag");
            }
        }
        if (CornerMask != null)
        {
            CornerMask.SetActive(fragment);
        }
        // The frame sprite name is the prefix plus the numeric color. For example, an equip of
        // color 3 uses "equip_frame_3", and a fragment of color 3 uses "fragment_frame_3".
        Color.SetSprite((fragment ? "fragment_frame_" : "equip_frame_") + (ushort)_goods.Config.color);
        if (type == GoodsType.SoulStones || type == GoodsType.HeroCard)
        {
            // Hero heads use the bare icon number as the sprite name and are shrunk to 0.7. Other
            // goods use "Item" plus the number at full scale.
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
            // Blank for a count of 0 or 1.
            Count.text = _goods.Number > 1 ? _goods.Number.ToString() : string.Empty;
        }
    }
}
