/*
 * Popup listing arena battle records. Activation asks the arena controller for the list, and
 * SetRecord wraps each t_arena_battle_record in an ArenaRecordData before handing the reused
 * holder list to the grid.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;

public class UIArenaRecord : UIPopBase
{
    public GridLayout Content;
    public tk2dUIItem ButtonClose;
    readonly List<IGridDataHolder> _list = new List<IGridDataHolder>();
    protected override void _Awake()
    {
        ButtonClose.OnClick += Close;
    }
    protected override void _OnActived()
    {
        mySingleton<MyNetManager>.Instance.arenaController.BattleRecordList();
    }
    public override void Dispose()
    {
        base.Dispose();
    }
    public void SetRecord(List<t_arena_battle_record> value)
    {
        // Clearing first keeps rows from an earlier call out of the grid.
        _list.Clear();
        int count = value.Count;
        for (int i = 0; i < count; i++)
        {
            var item = value[i];
            _list.Add(new ArenaRecordData() { data = item });
        }
        Content.SetData(_list);
    }
}
public class ArenaRecordData : IGridDataHolder
{
    public t_arena_battle_record data;
}
