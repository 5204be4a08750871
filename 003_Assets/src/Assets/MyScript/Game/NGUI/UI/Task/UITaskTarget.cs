/*
 * Popup that lists target tasks and acts as the anchor for task tutorials. Activation reloads the
 * list and registers with the tutorial manager only if a task exists; deactivation always
 * unregisters. UpdateTaskModule is the hook through which task changes reload the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITaskTarget : UIPopBase, ITutorialActivator, ITaskModule
{
    public GridLayout Content;

    public tk2dUIItem ButtonClose;
    public tk2dSprite Title;

    private List<IGridDataHolder> _dataList = new List<IGridDataHolder>();

    protected override void _Awake()
    {
        base._Awake();
        ButtonClose.OnClick += Close;
    }
    protected override void _OnActived()
    {
        base._OnActived();
        UpdateList();
        if (this._dataList.Count > 0)
        {
            mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
        }
    }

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
        // The task manager fills _dataList in place before the grid takes it. The scroll then
        // returns to the top.
        mySingleton<MyTaskManager>.Instance.GetTaskListHolders(_dataList, TaskType.Target);
        Content.SetData(_dataList);
        Content.ScrollableArea.Value = 0;
    }

    public void UpdateTaskModule()
    {
        UpdateList();
    }

    public override void Dispose()
    {
        base.Dispose();
        Content.Clear();
    }

    public TutorialActivatorID ActivatorID
    {
        get { return TutorialActivatorID.Task; }
    }

    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
    {
        // The tutorial points at the first row, so the grid is scrolled to the top and refreshed
        // first; config.items[0] supplies the trigger settings. The method reports true even when
        // the grid is empty and no trigger is registered.
        if (Content.Items.Count > 0)
        {
            Content.ScrollableArea.Value = 0;
            Content.Refresh();
            TutorialTrigger_UI trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);
            trigger.UIItem = (Content.Items[0] as UITaskItem).UIItem;
            mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
        }

        return true;
    }

    public void DeactiveTutorialUI()
    {
    }
}
