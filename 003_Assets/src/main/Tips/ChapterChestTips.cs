/*
 * Shows a chest's rewards as a vertical column of award rows inside a floating tip, and grows the
 * background to fit them. SetAwards first destroys the rows from the previous call and runs
 * ConvertGoodsToMoney on the config. It then adds one row for each currency amount above zero and
 * one row for each goods entry with a positive id. AddAwards stacks each new row below the
 * previous one, and SetAwards centres it horizontally. Last, SetPanelSize stretches Back to fit
 * the rows, and the sorting layers are refreshed for the new rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChapterChestTips : FloatingTips
{
    public tk2dSlicedSprite Back;
    public UISortingLayerSetup AwardSortingSetup;
    public TextMesh Label;

    /// <summary>
    /// Height of the first row that another row is stacked under. It is cached on first use and
    /// then reused for every later row, including rows from later SetAwards calls, so all rows step
    /// down by the same amount whatever their own size.
    /// </summary>
    private float _firstSize = 0;
    private readonly List<UIAwardItems> _awardItems = new List<UIAwardItems>();
    /// <summary>
    /// Back's designed size, read in _Awake before any resize, so SetPanelSize always grows from
    /// the original height and never from an already stretched one.
    /// </summary>
    private Vector2 BackOriginSize;

    protected override void _Awake()
    {
        base._Awake();
        BackOriginSize = Back.dimensions;
        Label.text = mySingleton<MyLanguageManager>.Instance.GetSysText("dungeon_chestlabel");
    }

    public void SetAwards(AwardData config)
    {
        // Empties _awardItems before rows are added, so repeated calls replace the column rather
        // than appending to it.
        ClearAwards();

        UIAwardItems lastItem = null;

        // Runs before any amount is read, so every check below sees the config as this call leaves
        // it.
        config.ConvertGoodsToMoney();

        if (config.exp > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_exp);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_exp.ToString());
            lastItem.Count.text = "x" + config.exp;
            lastItem.Layout();
            Vector3 pos = lastItem.transform.localPosition;
            // Centres the row on x = 0 by moving its left edge half its width to the left; a row
            // 120 wide ends at x = -60. This replaces the x that AddAwards copied from the row
            // above.
            pos.x = -lastItem.Size.x / 2;
            lastItem.transform.localPosition = pos;
            _awardItems.Add(lastItem);
        }

        if (config.coin > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_coin);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_coin.ToString());
            lastItem.Count.text = "x" + config.coin;
            lastItem.Layout();
            Vector3 pos = lastItem.transform.localPosition;
            pos.x = -lastItem.Size.x / 2;
            lastItem.transform.localPosition = pos;
            _awardItems.Add(lastItem);
        }

        if (config.gold > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_gold);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_gold.ToString());
            lastItem.Count.text = "x" + config.gold;
            lastItem.Layout();
            Vector3 pos = lastItem.transform.localPosition;
            pos.x = -lastItem.Size.x / 2;
            lastItem.transform.localPosition = pos;
            _awardItems.Add(lastItem);
        }

        if (config.power > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_energy);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_energy.ToString());
            lastItem.Count.text = "x" + config.power;
            lastItem.Layout();
            Vector3 pos = lastItem.transform.localPosition;
            pos.x = -lastItem.Size.x / 2;
            lastItem.transform.localPosition = pos;
            _awardItems.Add(lastItem);
        }

        if (config.tower_coin > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_towercoin);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_towercoin.ToString());
            lastItem.Count.text = "x" + config.tower_coin;
            lastItem.Layout();
            Vector3 pos = lastItem.transform.localPosition;
            pos.x = -lastItem.Size.x / 2;
            lastItem.transform.localPosition = pos;
            _awardItems.Add(lastItem);
        }

        if (config.arena_coin > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_arenacoin);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_arenacoin.ToString());
            lastItem.Count.text = "x" + config.arena_coin;
            lastItem.Layout();
            Vector3 pos = lastItem.transform.localPosition;
            pos.x = -lastItem.Size.x / 2;
            lastItem.transform.localPosition = pos;
            _awardItems.Add(lastItem);
        }

        // Only entries with a positive tid get a row, and goods_num is read at the same index, so
        // goods_num must be at least as long as goods_tid.
        if (config.goods_tid.Length > 0)
        {
            int maxGoodsLen = config.goods_tid.Length;
            for (int i = 0; i < maxGoodsLen; i++)
            {
                int tid = config.goods_tid[i];
                if (tid > 0)
                {
                    int num = config.goods_num[i];
                    lastItem = AddAwards(lastItem, AwardItemType.awardsmall_goods);
                    lastItem.Count.text = "x" + num;
                    lastItem.GoodsIcon.SetData(new GoodsNode().Init(1, tid, num, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(tid), -1));
                    lastItem.Layout();
                    Vector3 pos = lastItem.transform.localPosition;
                    pos.x = -lastItem.Size.x / 2;
                    lastItem.transform.localPosition = pos;
                    _awardItems.Add(lastItem);
                }
            }
        }

        // Runs after every row is added, because it sizes Back from the first row's height and the
        // final row count.
        SetPanelSize();

        // The rows were parented under AwardSortingSetup, so refreshing its layers here includes
        // them.
        AwardSortingSetup.UpdateLayers();
    }

    /// <summary>
    /// The first row goes to the local origin; each later row copies the previous row's position
    /// and moves _firstSize + 15 lower. With rows 40 high they sit at y 0, -55, -110.
    /// </summary>
    private UIAwardItems AddAwards(UIAwardItems lastItem, AwardItemType type)
    {
        UIAwardItems item = UIFactory.Instance.CreateAwardItem(type);
        item.transform.parent = AwardSortingSetup.transform;
        if (lastItem != null)
        {
            Vector3 lastPos = lastItem.transform.localPosition;
            if (_firstSize <= 0)
            {
                _firstSize = lastItem.Size.y;
            }
            lastPos.y -= _firstSize + 15;

            item.transform.localPosition = lastPos;
        }
        else
        {
            item.transform.localPosition = Vector3.zero;
        }

        // Reset after reparenting, so the row keeps unit scale under AwardSortingSetup.
        item.transform.localScale = Vector3.one;

        return item;
    }

    /// <summary>
    /// Adds (row height + 15) for every row after the first, plus 30, to the original height, then
    /// centres Back vertically on the grown area. Three rows 40 high give 110, so Back becomes
    /// original + 140 high at y = (original + 110) / 2. With no rows Back keeps its current size.
    /// </summary>
    private void SetPanelSize()
    {
        if( _awardItems.Count > 0 )
        {
            float itemsHeight = (_awardItems[0].Size.y + 15) * (_awardItems.Count - 1);

            Back.dimensions = new Vector2(Back.dimensions.x, BackOriginSize.y + itemsHeight + 30);
            Vector3 pos = Back.transform.localPosition;
            pos.y = (BackOriginSize.y + itemsHeight) / 2;
            Back.transform.localPosition = pos;
        }
    }

    /// <summary>
    /// Each row goes back through the factory that created it, then the list is cleared so those
    /// rows are not destroyed a second time.
    /// </summary>
    private void ClearAwards()
    {
        foreach (UIAwardItems item in _awardItems)
        {
            UIFactory.Instance.DestroyAwardItem(item);
        }

        _awardItems.Clear();
    }
}
