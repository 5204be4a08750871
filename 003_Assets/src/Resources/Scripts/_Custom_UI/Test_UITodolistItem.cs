using System;
using System.Collections.Generic;
using UnityEngine;

public class UITodolistItem : UIGridItem
{
    public tk2dBaseSprite Back_Completed;
    public tk2dBaseSprite Back_Uncompleted;
    public tk2dSprite Icon;
    public TextMesh TaskName;
    public TextMesh TaskDesc;
    public TextMesh TaskAwards;
    public TextMesh TaskCount;
    public tk2dUIItem UIItem;
    public TextMesh Act_value;
    public UIAwardItems Prefab_Normal;
    public UIAwardItems Prefab_Goods;
    public TextMesh ButtonText;
    public tk2dUIItem ButtonItem;
    public UISortingLayerSetup AwardSortingSetup;

    private TodolistItem _data;
    /// <summary>
    /// Award items made by SetAwards; ClearAwards destroys each one and empties the list before the
    /// next rebuild.
    /// </summary>
    private readonly List<UIAwardItems> _awardItems = new List<UIAwardItems>();

    public TodolistItem Data { get { return _data; } }
    
    void Awake()
    {
        UIItem.OnClick += OnItemClick;
        ButtonItem.OnClick += OnButtonClick;
        TaskAwards.text = mySingleton<MyLanguageManager>.Instance.GetSysText("task_label_award");
    }

    void OnButtonClick()
    {
        // Does nothing until DoSetData has stored an entry that has a config.
        if (_data != null && _data.config != null)
        {
            // The module value is converted to UIConfig to pick the screen that ShowUI opens
            // below.
            UIConfig config = (UIConfig)Enum.ToObject(typeof(UIConfig), _data.config.module);
            Debug.Log(config + " " + _data.config.module);
            switch (_data.config.id)
            {
                case 10: //月卡续费按钮
                    // For id 10, when ServerTime.Time exceeds month_card_end_time by more than
                    // 259200, a notice box is shown and no UI opens; otherwise a layer is created
                    // before the normal ShowUI.
                    if (ServerTime.Time - mySingleton<PlayerInfo>.Instance.month_card_end_time > 259200)
                    {
                        mySingleton<MyUIManager>.Instance.ShowMessageBox(mySingleton<MyLanguageManager>.Instance.GetSysText("monthcard_notready"), UIMessageBoxType.SingleOK, null);
                        return;
                    }
                    mySingleton<MyUIManager>.Instance.UI_Control.CreateLayer();
                    break;
            }
            UIBase ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(config);
            if (ui is ITabbed)
            {
                // A bad module_args value only logs an error; the UI opened above stays open.
                try
                {
                    (ui as ITabbed).SetTab(_data.config.module_args);
                }
                catch (Exception e)
                {
                    myDebug.LogError(e.Message + " " + _data.config.module + " " + _data.config.module_args);
                }
            }
        }
    }

    void OnItemClick()
    {
        if (_data != null)
        {
            // State 1 is the state DoSetData shows as completed, so only those entries send Finish
            // with their activity_id.
            if (_data.data.state == 1)
            {
                mySingleton<MyNetManager>.Instance.todolistController.Finish(_data.data.activity_id);
            }
        }
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as TodolistItem;
        // A null entry or null state returns before any text is written, leaving the previous
        // texts and awards in place, although _data has already been replaced.
        if (_data == null || _data.data == null) return;
        TaskName.text = _data.config.name;
        TaskDesc.text = _data.config.desc;
        Act_value.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("todolist_act_value"), _data.config.act_value);
        // A count shows only when max_num is positive, e.g. num 3 and max_num 5 give "3/5";
        // otherwise the text is cleared.
        if (_data.data.max_num > 0)
        {
            TaskCount.text = _data.data.num + "/" + _data.data.max_num;
        }
        else
        {
            TaskCount.text = string.Empty;
        }
        if (_data.data.state == 1)
            SetCompleted();
        else
            SetUncompleted();
        // The sprite name is "Item" followed by the icon value, e.g. icon 12 gives "Item12",
        // looked up in the goods atlas.
        Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetGoodsAtlas(), "Item" + _data.config.icon);
        SetAwards(new AwardData { coin = _data.config.coin, gold = _data.config.gold, exp = _data.config.exp, goods_tid = _data.config.goods_tid, goods_num = _data.config.goods_num, power = _data.config.power });
        switch (_data.config.id)
        {
            case 10: //月卡续费按钮
                // Id 10 uses its own threshold of 4320 against month_card_end_time; when it is
                // exceeded the monthcard_getted text is set and the button is hidden, else the
                // renewal text shows with the button.
                bool isReady = ServerTime.Time - mySingleton<PlayerInfo>.Instance.month_card_end_time > 4320;
                ButtonText.text = isReady ? mySingleton<MyLanguageManager>.Instance.GetSysText("monthcard_getted") : mySingleton<MyLanguageManager>.Instance.GetSysText("monthcard_renewal");
                ButtonItem.gameObject.SetActive(!isReady);
                break;
            default:
                ButtonText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("todolist_go");
                // Every other entry shows the go button only when its module is not ui_None.
                ButtonItem.gameObject.SetActive(_data.config.module != UIConfig.ui_None);
                break;
        }

    }

    private void SetAwards(AwardData config)
    {
        // Old award items are removed first so repeated DoSetData calls do not stack rows.
        ClearAwards();
        UIAwardItems lastItem = null;
        config.ConvertGoodsToMoney();
        // Awards are added in a fixed order: exp, coin, gold, power, tower_coin, arena_coin, then
        // goods; any amount of zero or less is skipped.
        if (config.exp > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_exp);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_exp.ToString());
            lastItem.Count.text = "x" + config.exp.ToString();
            lastItem.Layout();
            _awardItems.Add(lastItem);
        }
        if (config.coin > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_coin);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_coin.ToString());
            lastItem.Count.text = "x" + config.coin.ToString();
            lastItem.Layout();
            _awardItems.Add(lastItem);
        }
        if (config.gold > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_gold);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_gold.ToString());
            lastItem.Count.text = "x" + config.gold.ToString();
            lastItem.Layout();
            _awardItems.Add(lastItem);
        }
        if (config.power > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_energy);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_energy.ToString());
            lastItem.Count.text = "x" + config.power.ToString();
            lastItem.Layout();
            _awardItems.Add(lastItem);
        }
        if (config.tower_coin > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_towercoin);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_towercoin.ToString());
            lastItem.Count.text = "x" + config.tower_coin.ToString();
            lastItem.Layout();
            _awardItems.Add(lastItem);
        }
        if (config.arena_coin > 0)
        {
            lastItem = AddAwards(lastItem, AwardItemType.awardsmall_arenacoin);
            lastItem.Icon.SetSprite(AwardItemType.awardsmall_arenacoin.ToString());
            lastItem.Count.text = "x" + config.arena_coin.ToString();
            lastItem.Layout();
            _awardItems.Add(lastItem);
        }
        // goods_num is read at the same index as goods_tid, so it must be at least as long;
        // entries with a tid of zero or less are skipped.
        if (config.goods_tid.Length > 0)
        {
            int length = config.goods_tid.Length;
            for (int i = 0; i < length; i++)
            {
                int tid = config.goods_tid[i];
                if (tid > 0)
                {
                    int num = config.goods_num[i];
                    lastItem = AddAwards(lastItem, AwardItemType.awardsmall_goods);
                    lastItem.Count.text = "x" + num;
                    // The goods icon is built from the tid, the count and that tid's goods config.
                    lastItem.GoodsIcon.SetData(new GoodsNode().Init(1, tid, num, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(tid)));
                    lastItem.Layout();
                    _awardItems.Add(lastItem);
                }
            }
        }
    }

    UIAwardItems AddAwards(UIAwardItems lastItem, AwardItemType type)
    {
        // Goods awards use Prefab_Goods and every other type uses Prefab_Normal.
        UIAwardItems item =
            type == AwardItemType.awardsmall_goods ? UnityEngine.Object.Instantiate(Prefab_Goods) as UIAwardItems : UnityEngine.Object.Instantiate(Prefab_Normal) as UIAwardItems;
        item.transform.parent = AwardSortingSetup.transform;
        if (lastItem != null)
        {
            Vector3 pos = lastItem.transform.localPosition;
            // Each item sits 5 units right of the previous item's right edge, e.g. a previous item
            // at x 0 with Size.x 40 puts this one at x 45; the first item goes to the origin.
            pos.x += lastItem.Size.x + 5;
            item.transform.localPosition = pos;
        }
        else
        {
            item.transform.localPosition = Vector3.zero;
        }
        item.transform.localScale = Vector3.one;
        return item;
    }

    /// <summary>
    /// The two backgrounds are toggled as a pair so exactly one is visible.
    /// </summary>
    private void SetCompleted()
    {
        Back_Completed.gameObject.SetActive(true);
        Back_Uncompleted.gameObject.SetActive(false);
    }

    private void SetUncompleted()
    {
        Back_Completed.gameObject.SetActive(false);
        Back_Uncompleted.gameObject.SetActive(true);
    }

    void OnDestroy()
    {
    }

    private void ClearAwards()
    {
        foreach (UIAwardItems item in _awardItems)
        {
            // Each item is handed to UIFactory to destroy, and clearing afterwards keeps the list
            // from holding destroyed objects.
            UIFactory.Instance.DestroyAwardItem(item);
        }
        _awardItems.Clear();
    }
}
