/*
 * A popup listing daily to-do entries, with an activity progress bar and a row of reward goods. On
 * activation it reloads the list, registers for the tutorial when entries exist, and requests the
 * activity state. SetProTree takes that state: it marks claimed awards, shows the claim button
 * when the next tier is reached, fills the goods and score slots, and computes the bar. As a
 * tutorial activator it points the tutorial at the first list item.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIToDoList : UIPopBase, ITutorialActivator, ITodolistModule
{
    public GridLayout Content;
    public tk2dUIItem ButtonClose;
    public tk2dUIProgressBar ProBar;
    public TextMesh[] Score;
    public UIGuildWarBestGoodsItem[] Goods;
    public tk2dUIItem AwardBtn;
    public TextMesh TotalScore;
    /// <summary>
    /// The manager's own dictionary; SetProTree writes enabled = false into its entries, so claimed
    /// flags persist in the manager's data.
    /// </summary>
    private Dictionary<int, TodoAwardListData> _configAward;
    protected override void _Awake()
    {
        base._Awake();

        AwardBtn.OnClick += AwardBtn_OnClick;
        ButtonClose.OnClick += Close;
    }

    private void AwardBtn_OnClick()
    {
        mySingleton<MyNetManager>.Instance.todolistController.GetActivityAward();
    }

    protected override void _OnActived()
    {
        base._OnActived();
        // Runs before the count check, so tutorial registration depends on the freshly loaded
        // list.
        UpdateList();

        if (_dataList.Count > 0)
        {
            mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
        }
        mySingleton<MyNetManager>.Instance.todolistController.GetActivityState();
    }

    /// <summary>
    /// Reused across refreshes; GetListHolders fills it and the grid displays it.
    /// </summary>
    private List<IGridDataHolder> _dataList = new List<IGridDataHolder>();
    protected override void _SetShowComplete()
    {
        base._SetShowComplete();
    }

    protected override void _OnDeactived()
    {
        base._OnDeactived();
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }

    public void UpdateList()
    {
        mySingleton<MyTodolistManager>.Instance.GetListHolders(_dataList);
        Content.SetData(_dataList);

        // Scrolls back to the top after every reload.
        Content.ScrollableArea.Value = 0;
    }

    public override void Dispose()
    {
        base.Dispose();
        Content.Clear();
    }

	public void UpdateTodolistModule()
	{
		UpdateList();
	}
    public TutorialActivatorID ActivatorID
    {
        get { return TutorialActivatorID.Todolist; }
    }

    /*      
     * 开始引导
     */
    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
    {
        // Only when the first item's state is 1 is a UI trigger built on that item's UIItem, after
        // scrolling to the top so it is visible. Otherwise the tutorial is finished. True is
        // returned in every case.
        if (Content.Items.Count > 0)
        {
            if ((Content.Items[0] as UITodolistItem).Data.data.state == 1)
            {
                Content.ScrollableArea.Value = 0;
                Content.Refresh();
                TutorialTrigger_UI trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);
                trigger.UIItem = (Content.Items[0] as UITodolistItem).UIItem;
                mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
            }
            else
            {
                mySingleton<MyTutorialManager>.Instance.FinishTutorial();
            }
        }

        return true;
    }

    public void DeactiveTutorialUI()
    {

    }
    /// <summary>
    /// Applies a daily activity state to the award row and the progress bar.
    /// </summary>
    public void SetProTree(proto.t_daily_activity_state state)
    {
        _configAward = mySingleton<MyTodolistManager>.Instance.ConfigAward;

        //得到当前的活跃度
        TotalScore.text = state.act_value.ToString();

        //由已领取的奖励计算得到下一个奖励
        int maxida = 0;
        // Marks each claimed id as disabled and keeps the highest; with {1, 2} claimed, tier 3 is
        // checked next. Each claimed id must exist in the dictionary.
        foreach (int ida in state.award_id_list)
        {
            _configAward[ida].enabled = false;
            if (ida > maxida)
            {
                maxida = ida;
            }
        }
        TodoAwardListData val = null;
        //判断当前的活跃度是否大于下一档的温段值 
        if( _configAward.TryGetValue(maxida+1,out val) )
        {
            if (val.data.activity <= state.act_value)
            {
                //能领 显示按钮 否则不能领 隐藏按钮
                AwardBtn.gameObject.SetActive(true);
            }
            else
            {

                AwardBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            AwardBtn.gameObject.SetActive(false);
        }
        //控制奖杯是否有置灰

        int index1 = 0;
        float bar = 0;
        // Slots are filled in the dictionary's enumeration order, so Goods and Score need at least
        // as many entries as the dictionary.
        foreach (KeyValuePair<int, TodoAwardListData> value1 in _configAward)
        {
            //显示奖励物品
            GoodsNode node = new GoodsNode().Init(1, value1.Value.data.goods_tid, value1.Value.data.goods_num, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(value1.Value.data.goods_tid), -1);
            Goods[index1].SetData(node);

            //判断奖励是否已经列入领取列表中
            if (!value1.Value.enabled)
            {
                Goods[index1].ShowMask();
            }
            else
            {
                Goods[index1].HideMask();
            }
            // Tier 1 fills up to 0.2 of the bar in proportion to its threshold. Each later tier
            // fills up to 0.18 across the gap from the previous tier. With thresholds 20, 50 and
            // 80 and act_value 35: 0.2 + 0.18 * 15/30 = 0.29, and the third tier adds nothing.
            if (value1.Value.data.id == 1)
            {
                if (state.act_value < value1.Value.data.activity)
                {
                    bar += (0.2f / value1.Value.data.activity) * state.act_value;
                }
                else
                {
                    bar += 0.2f;
                }
            }
            else
            {
                if (state.act_value < value1.Value.data.activity)
                {
                    // The previous tier is found by id - 1, so tier ids must run consecutively
                    // from 1.
                    int temp = state.act_value - _configAward[value1.Value.data.id - 1].data.activity;
                    if (temp > 0)
                    {
                        bar += (0.18f / (value1.Value.data.activity - _configAward[value1.Value.data.id - 1].data.activity)) * temp;
                    } 
                }
                else
                {
                    bar += 0.18f;
                }         
            }
            //显示进度条
            ProBar.Value = bar;

            //显示活跃度
            Score[index1].text = value1.Value.data.activity.ToString();

            index1++;
        }


    }
}

/// <summary>
/// One reward tier. enabled goes false once claimed, which makes the popup mask its goods slot.
/// </summary>
public class TodoAwardListData
{
    public TodoAwardListConfig data;
    public bool enabled;
}
