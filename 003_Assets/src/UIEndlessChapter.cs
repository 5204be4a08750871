/*
 * Stage grid for one endless chapter, created and replaced by UIEndlessChallenge. SetChapter pairs
 * every dungeon with its chest from the shared pool and fills the grid. Clicking a cell opens the
 * entry panel for that dungeon, and hiding the view deactivates and disposes it.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIEndlessChapter : UISubBase
{
    public GridLayout List;

    private Dictionary<int, DungeonChestState> _chestPool;

    readonly List<IGridDataHolder> _data = new List<IGridDataHolder>();

    protected override void _Awake()
    {
        base._Awake();
        List.OnItemClick += OnListItemClick;
    }

    private void OnListItemClick(UIGridItem obj)
    {
        UIEndlessStageItem item = obj as UIEndlessStageItem;
        UIEndlessEntry entry = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Endless_Entry) as UIEndlessEntry;
        entry.SetDungeonState(item.Data.dungeonState);
    }

    protected override void _RefreshSubUI()
    {
        base._RefreshSubUI();
        List.Refresh();
    }

    protected override void _SetHide()
    {
        gameObject.SetActive(false);
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }

    protected override void _SetShow()
    {
        base._SetShow();
        gameObject.SetActive(true);
    }

    public void SetChapter(DungeonChapter dungeonChapter, Dictionary<int, DungeonChestState> chestPool)
    {
        _chestPool = chestPool;
        _data.Clear();
        LinkedListNode<DungeonState> node = dungeonChapter.First;
        // Walks from First to Last inclusive. Each dungeon's config id has to be a key in the
        // pool, which UIEndlessChallenge fills from the single-dungeon chests.
        do
        {
            _data.Add(new UIEndlessStageItemData
            {
                dungeonState = node.Value,
                chestState = _chestPool[node.Value.dungeonConfig.id]
            });

            if (node == dungeonChapter.Last)
            {
                break;
            }

            node = node.Next;
        } while (node != null);

        List.SetData(_data);
        List.Refresh();
        // Centres the grid horizontally with a 30-unit offset; an area 600 wide puts it at x =
        // -270.
        List.transform.localPosition = new Vector3(-List.AreaSize.x / 2 + 30f, 0f);
    }
}
