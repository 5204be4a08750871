/*
 * Popup that lists rewards as a vertical column of centered rows and resizes its background and OK
 * button to fit. SetAwards first folds currency goods into money fields. It then creates one row
 * per positive money value and per remaining goods entry through AddAwards, which stacks each row
 * under the previous one. SetPanelSize then stretches the backgrounds, or closes the panel when no
 * row was added. Rows live in _awardItems and go back to the factory through ClearAwards.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIAwardPanel : UIPopBase
{
    public tk2dSlicedSprite Back;
    public tk2dSlicedSprite Back2;
    public TextMesh Title;
    public tk2dUIItem Button;
    public UISortingLayerSetup AwardSortingSetup;
    public TextMesh ButtonText;
    private Vector2 BackOriginSize;
    private Vector2 BackOriginSize2;
    /// <summary>
    /// Button height measured from the background's original height, so SetPanelSize can lower the
    /// button by exactly the amount the background grows.
    /// </summary>
    private float ButtonOffset;
    /// <summary>
    /// Height of the first row, captured once by AddAwards and then used as the step for later
    /// rows; ClearAwards does not reset it.
    /// </summary>
    private float _firstSize = 0;
    

    private readonly List<UIAwardItems> _awardItems = new List<UIAwardItems>();

    protected override void _Awake()
    {
        base._Awake();
        // The original sizes are stored before any resizing, so SetPanelSize always grows from
        // them and not from an earlier result.
        BackOriginSize = Back.dimensions;
        BackOriginSize2 = Back2.dimensions;
        ButtonOffset = Button.transform.localPosition.y + BackOriginSize.y;
        Button.OnClick += OnButtonClick;
        ButtonText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("system_ok");
    }

    private void OnButtonClick()
    {
        Close();
    }

    public void SetTitle(string title)
    {
        Title.text = title;
    }

    public void SetAwards(AwardData config)
    {
        // Rows from an earlier call are destroyed first, so a second SetAwards replaces the list.
        ClearAwards();

        UIAwardItems items = null;
        Vector3 vec;
        // AwardData is a struct, so money set here goes into this local copy. The goods_tid array
        // is shared with the caller, so its converted entries are zeroed there too.
        config.ConvertGoodsToMoney();

        // Money rows appear only for positive values, in the fixed order exp, coin, gold, power,
        // tower coin, arena coin.
        if (config.exp > 0)
        {
            items = AddAwards(items, AwardItemType.awardsmall_exp);
            items.Icon.SetSprite(AwardItemType.awardsmall_exp.ToString());
            items.Count.text = "x" + config.exp;
            items.Layout();
            vec = items.transform.localPosition;
            // Layout must run first because it computes Size. Shifting by half the width centers
            // the row on x = 0; a width of 55 gives x = -27.5.
            vec.x = -items.Size.x / 2;
            items.transform.localPosition = vec;
            _awardItems.Add(items);
        }
        if (config.coin > 0)
        {
            items = AddAwards(items, AwardItemType.awardsmall_coin);
            items.Icon.SetSprite(AwardItemType.awardsmall_coin.ToString());
            items.Count.text = "x" + config.coin;
            items.Layout();
            vec = items.transform.localPosition;
            vec.x = -items.Size.x / 2;
            items.transform.localPosition = vec;
            _awardItems.Add(items);
        }
        if (config.gold > 0)
        {
            items = AddAwards(items, AwardItemType.awardsmall_gold);
            items.Icon.SetSprite(AwardItemType.awardsmall_gold.ToString());
            items.Count.text = "x" + config.gold;
            items.Layout();
            vec = items.transform.localPosition;
            vec.x = -items.Size.x / 2;
            items.transform.localPosition = vec;
            _awardItems.Add(items);
        }
        if (config.power > 0)
        {
            items = AddAwards(items, AwardItemType.awardsmall_energy);
            items.Icon.SetSprite(AwardItemType.awardsmall_energy.ToString());
            items.Count.text = "x" + config.power;
            items.Layout();
            vec = items.transform.localPosition;
            vec.x = -items.Size.x / 2;
            items.transform.localPosition = vec;
            _awardItems.Add(items);
        }
        if (config.tower_coin > 0)
        {
            items = AddAwards(items, AwardItemType.awardsmall_towercoin);
            items.Icon.SetSprite(AwardItemType.awardsmall_towercoin.ToString());
            items.Count.text = "x" + config.tower_coin;
            items.Layout();
            vec = items.transform.localPosition;
            vec.x = -items.Size.x / 2;
            items.transform.localPosition = vec;
            _awardItems.Add(items);
        }
        if (config.arena_coin > 0)
        {
            items = AddAwards(items, AwardItemType.awardsmall_arenacoin);
            items.Icon.SetSprite(AwardItemType.awardsmall_arenacoin.ToString());
            items.Count.text = "x" + config.arena_coin;
            items.Layout();
            vec = items.transform.localPosition;
            vec.x = -items.Size.x / 2;
            items.transform.localPosition = vec;
            _awardItems.Add(items);
        }
        if (config.goods_tid != null && config.goods_tid.Length > 0)
        {
            int len = config.goods_tid.Length;
            for (int i = 0; i < len; i++)
            {
                int tid = config.goods_tid[i];
                // Only ids above 50 become goods rows, so zeroed entries and other small ids are
                // skipped. goods_num is read at the same index and must be at least as long.
                if (tid > 50)
                {
                    int count = config.goods_num[i];
                    GoodsNode node = new GoodsNode().Init(1, tid, count, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(tid), -1);
                    items = AddAwards(items, AwardItemType.awardsmall_goods);
                    items.GoodsIcon.SetData(node);
                    items.Count.text = node.Config.name + "x" + count;
                    items.Layout();
                    vec = items.transform.localPosition;
                    vec.x = -items.Size.x / 2;
                    items.transform.localPosition = vec;
                    _awardItems.Add(items);
                }
            }
        }

        SetPanelSize();
        AwardSortingSetup.UpdateLayers();
    }

    /// <summary>
    /// Parents a new row under the sorting root. It places the row one step below lastItem, or at
    /// the origin when lastItem is null. With a first row 40 high the step is 55, so rows sit at y
    /// 0, -55 and -110.
    /// </summary>
    private UIAwardItems AddAwards(UIAwardItems lastItem, AwardItemType type)
    {
        UIAwardItems obj = UIFactory.Instance.CreateAwardItem(type);
        obj.transform.parent = AwardSortingSetup.transform;
        if (lastItem != null)
        {
            Vector3 vec = lastItem.transform.localPosition;
            if (_firstSize <= 0)
            {
                _firstSize = lastItem.Size.y;
            }
            vec.y -= _firstSize + 15;
            obj.transform.localPosition = vec;
        }
        else
        {
            obj.transform.localPosition = Vector3.zero;
        }
        obj.transform.localScale = Vector3.one;
        return obj;
    }

    /// <summary>
    /// With n rows the background grows by (first row height + 15) * (n - 1); three rows 40 high
    /// add 110. Back2 grows by the same amount, Back is re-centered on half its height, and the
    /// button drops by the growth.
    /// </summary>
    private void SetPanelSize()
    {
        if (_awardItems.Count > 0)
        {
            float y = (_awardItems[0].Size.y + 15) * (_awardItems.Count - 1);
            Back.dimensions = new Vector2(Back.dimensions.x, BackOriginSize.y + y);
            Back2.dimensions = new Vector2(Back2.dimensions.x, Back.dimensions.y - BackOriginSize.y + BackOriginSize2.y);
            Vector3 vec = Back.transform.localPosition;
            vec.y = Back.dimensions.y / 2;
            Back.transform.localPosition = vec;
            vec = Button.transform.localPosition;
            vec.y = -Back.dimensions.y + ButtonOffset;
            Button.transform.localPosition = vec;
        }
        else
        {
            Close();
        }
    }

    private void ClearAwards()
    {
        foreach (var item in _awardItems)
        {
            UIFactory.Instance.DestroyAwardItem(item);
        }
        _awardItems.Clear();
    }

    public override void Dispose()
    {
        base.Dispose();
        ClearAwards();
    }
}

public struct AwardData
{
    public int exp;
    public int coin;
    public int gold;
    public int power;
    public int arena_coin;
    public int tower_coin;
    public int[] goods_tid;
    public int[] goods_num;

    /// <summary>
    /// Moves currency entries into money fields and zeroes their ids so they are not also shown as
    /// goods. The loop runs backwards, so for a duplicate id the earliest entry's amount is kept. A
    /// match replaces, rather than adds to, any amount already in the field. Unknown ids stay
    /// unchanged.
    /// </summary>
    public void ConvertGoodsToMoney()
    {
        if (goods_tid != null && goods_tid.Length > 0)
        {
            int len = goods_tid.Length;
            for (int i = len - 1; i >= 0; i--)
            {
                int tid = goods_tid[i];
                int num = goods_num[i];
                switch (tid)
                {
                    case 4:
                        arena_coin = num;
                        break;
                    case 1:
                        coin = num;
                        break;
                    case 2:
                        gold = num;
                        break;
                    case 3:
                        tower_coin = num;
                        break;
                    case 5:
                        power = num;
                        break;
                    default:
                        continue;
                }
                goods_tid[i] = 0;
            }
        }
    }
}
