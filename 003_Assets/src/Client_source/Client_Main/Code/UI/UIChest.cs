/*
 * Panel showing the chest items found among its children, keyed by ChestID, and hosting the chest
 * tutorial step. On activation it first fills every item from the chest manager's current data,
 * then asks the server for fresh chest info and registers with the tutorial manager. It
 * unregisters on deactivation and again on Dispose. UpdateChests refreshes all items from the
 * manager whenever it is called.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIChest : UIPanelBase, ITutorialActivator
{
    private readonly Dictionary<int, UIChestItem> _chestItems = new Dictionary<int, UIChestItem>();
    private int _chest3openlevel;

    private float[] _location2 = new float[]{-200.0f, 200.0f};
    private float[] _location3 = new float[] { -300.0f, 0.0f, 300.0f };
    private Vector3 _position = new Vector3(0, -45, -5);

    protected override void _Awake()
    {
        base._Awake();

        _chest3openlevel = int.Parse(mySingleton<MyConfigManager>.Instance.GetGameConfig("chest3open"));

        UIChestItem[] items = GetComponentsInChildren<UIChestItem>();
        foreach(UIChestItem item in items)
        {
            // A later child with the same ChestID replaces the earlier one in the map.
            _chestItems[item.ChestID] = item;
        }

    }

    protected override void _OnEnable()
    {
        base._OnEnable();
    }

    protected override void _OnMaskClick()
    {
        base._OnMaskClick();
        Close();
    }

    protected override void _OnActived()
    {
        base._OnActived();
        UpdateChests();

        mySingleton<MyNetManager>.Instance.goodsController.GetChestInfo();
        mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
    }

    protected override void _OnDeactived()
    {
        base._OnDeactived();
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }

    public override void Dispose()
    {
        base.Dispose();

        foreach(UIChestItem item in _chestItems.Values)
        {
            item.Reset();
        }

        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }

    public void UpdateChests()
    {
        foreach(UIChestItem item in _chestItems.Values)
        {
            item.SetChestInfo(mySingleton<MyChestManager>.Instance.GetChestInfo(item.ChestID));
        }
    }

    #region Tutorial

    public TutorialActivatorID ActivatorID
    {
        get { return TutorialActivatorID.Chest; }
    }

    /// <summary>
    /// For FirstChestAvail, points an unfinished UI trigger, taken from the config's first item, at
    /// chest 2's single-draw button. The indexer throws if no child has ChestID 2. Other events
    /// register nothing, and true is returned in every case.
    /// </summary>
    public bool ActiveTutorialUI
        (TutorialConfig config, TutorialEvent e)
    {
        TutorialTrigger_UI trigger;
        int index = 0;
        if (e.Type == TutorialEventType.FirstChestAvail)
        {
            UIChestItem item = _chestItems[2];
            if (!mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger
                (config.items[index]))
            {
                trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[index]);
                trigger.UIItem = item.ButtonTimes1;
                mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
            }
        }
        return true;
    }

    public void DeactiveTutorialUI()
    {
    }

    #endregion

}
