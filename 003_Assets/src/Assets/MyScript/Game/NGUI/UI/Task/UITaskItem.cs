/*
 * Grid row for one task, showing its name, description, progress, reward goods and a completed or
 * uncompleted background. DoSetData fills the row from a TaskItem. Clicking a task whose state is
 * 1 asks the server to finish it.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITaskItem : UIGridItem
{
    public tk2dBaseSprite Back_Completed;
    public tk2dBaseSprite Back_Uncompleted;
    public tk2dSprite Icon;
    public TextMesh TaskName;
    public TextMesh TaskDesc;
    public TextMesh TaskAwards;
    public TextMesh TaskCount;
    public tk2dUIItem UIItem;

    public UIAwardItems Prefab_Normal;
    public UIAwardItems Prefab_Goods;
    public GridLayout Grid;
    private TaskItem _taskItem;
    private readonly List<UIAwardItems> _awardItems = new List<UIAwardItems>();

    private void Awake()
    {
        UIItem.OnClick += OnItemClick;
        TaskAwards.text = mySingleton<MyLanguageManager>.Instance.GetSysText("task_label_award");
    }

    private void OnItemClick()
    {
        if (_taskItem != null)
        {
            if (_taskItem.taskData.state == 1)
            {
                mySingleton<MyNetManager>.Instance.taskController.FinishTask(_taskItem.taskData.task_id);
            }
        }
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _taskItem = data as TaskItem;

        // Null data, or data without taskData, leaves the row's previous contents unchanged.
        if(_taskItem == null || _taskItem.taskData == null)
        {
            return;
        }

        TaskName.text = _taskItem.taskConfig.name;
        TaskDesc.text = _taskItem.taskConfig.desc;
        // Progress comes only from the first content entry, as in "3/5"; with no entries the text
        // is empty.
        if (_taskItem.taskData.content.Count > 0)
        {
            TaskCount.text = _taskItem.taskData.content[0].now_num + "/" + _taskItem.taskData.content[0].num;
        }
        else
        {
            TaskCount.text = string.Empty;
        }

        // State 1 is the only state that shows the completed background and the only one a click
        // acts on.
        if (_taskItem.taskData.state == 1)
        {
            SetCompleted();
        }
        else
        {
            SetUncompleted();
        }

        List<IGridDataHolder> data_goods = new List<IGridDataHolder>();
        // Reward goods skip ids of zero or less. goods_num is read at the same index, so it must
        // be as long as goods_tid.
        for(int i=0; i< _taskItem.taskConfig.goods_tid.Count; i++)
        {
            if (_taskItem.taskConfig.goods_tid[i] > 0)
            {
                GoodsNode goods = new GoodsNode().Init(
                    1,
                    _taskItem.taskConfig.goods_tid[i],
                    _taskItem.taskConfig.goods_num[i],
                    0,
                    1,
                    0,
                    MyGoodsManager.Instance.GetGoodsConfig(_taskItem.taskConfig.goods_tid[i]),
                    -1
                    );
                data_goods.Add(goods);
            }
        }

        Grid.SetData(data_goods);

        // The icon sprite name is "Item" followed by the config's icon value; icon 3 gives
        // "Item3".
        Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetGoodsAtlas(), "Item" + _taskItem.taskConfig.icon);
    }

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

    private void OnDestroy()
    {
        ClearAwards();
    }

    /// <summary>
    /// Returns each award row to the factory and then empties the list; OnDestroy calls this.
    /// </summary>
    private void ClearAwards()
    {
        foreach (var item in _awardItems)
        {
            UIFactory.Instance.DestroyAwardItem(item);
        }
        _awardItems.Clear();
    }
}
