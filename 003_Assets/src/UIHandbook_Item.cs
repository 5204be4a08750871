/*
 * Handbook grid cell that shows either a hero or an equipment type, chosen by ItemType. _action is
 * bound to the matching setter, which DoSetData calls. A hero shows its head icon at 0.8 scale,
 * half transparent when the hero has no data. An equipment type shows its first owned item through
 * IconItem, or a dimmed icon when none is owned. Both set the frame sprites from the colour.
 */
using System;
using UnityEngine;

public class UIHandbook_Item : UIGridItem
{
    public enum Type
    {
        Hero,
        Equips
    }

    public tk2dUIItem UIItem;
    public tk2dSprite Icon;
    public tk2dSprite Up;
    public tk2dSprite Down;
    public tk2dSprite Scroll;
    public Type ItemType;
    public UIGoodsItem IconItem;

    private Action<IGridDataHolder> _action;

    private GoodsTypeCollection _equipCollection;

    private HeroInfo _heroInfo;

    private void Awake()
    {
        SetAction();
        UIItem.OnClick += OnUIItemClick;
    }

    public GoodsTypeCollection Collection
    {
        get
        {
            return _equipCollection;
        }
    }

    public HeroInfo Hero
    {
        get
        {
            return _heroInfo;
        }
    }

    private void OnUIItemClick()
    {
        // Raises the inherited OnClick with this cell, so listeners can read Hero or Collection.
        if (OnClick != null)
            OnClick(this);
    }

    private void SetAction()
    {
        switch (ItemType)
        {
            case Type.Equips:
                _action = SetEquipInfo;
                break;
            case Type.Hero:
                _action = SetHeroInfo;
                break;
        }
    }

    private void SetHeroInfo(IGridDataHolder data)
    {
        _heroInfo = data as HeroInfo;
        if (_heroInfo == null) return;


        Icon.scale = new Vector3(0.8f, 0.8f, 1f);
        Icon.SetSprite(MyResourceManager.Instance.GetHeroHeadAtlas(), string.Empty + _heroInfo.heroConfig.icon);

        SetColor((int)_heroInfo.heroConfig.color);

        IconItem.gameObject.SetActive(false);
        // Alpha 0.5 marks a hero that has no data.
        Icon.color = _heroInfo.heroData == null ? new Color(1f, 1f, 1f, 0.5f) : Color.white;

    }

    private void SetEquipInfo(IGridDataHolder data)
    {
        _equipCollection = data as GoodsTypeCollection;
        if (_equipCollection == null) return;

        Icon.scale = Vector3.one;

        SetColor((int)_equipCollection.Config.color);

        if (_equipCollection.List.Count > 0)
        {
            Icon.gameObject.SetActive(false);
            // List is read through First.Value, so only the first owned item is shown.
            IconItem.SetData(_equipCollection.List.First.Value);
            IconItem.gameObject.SetActive(true);
        }
        else
        {
            IconItem.gameObject.SetActive(false);

            Icon.gameObject.SetActive(true);
            Icon.SetSprite(MyResourceManager.Instance.GetGoodsAtlas(), "Item" + _equipCollection.Config.icon);
            Icon.color = new Color(1, 1, 1, 0.5f);
        }
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        base.DoSetData(data);

        // DoSetData can run before Awake has bound _action, so the setter is bound here as well.
        if(_action == null)
        {
            SetAction();
        }

        _action(data);
    }

    private void SetColor(int id)
    {
        // For example, colour 2 gives "handbook_bag_normal_2" and "handbook_bag_down_2".
        Up.SetSprite(string.Format("handbook_bag_normal_{0}", id));
        Down.SetSprite(string.Format("handbook_bag_down_{0}", id));
    }
}
