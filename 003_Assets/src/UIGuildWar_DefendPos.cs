/*
 * Popup for choosing which guild member defends one position. SetDefend stores the defend id and
 * position, and activation requests the member list. SetList turns each member into a
 * GuildWarMemberOneData carrying those two values, so SetDefend has to run before SetList.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using proto;

public class UIGuildWarDefendPos : UIPopBase
{
    public GridLayout GridList;
    public TextMesh Desc;
    public tk2dUIItem CloseBtn;

    private int _defend_id;
    private int _pos;
    private List<IGridDataHolder> list = new List<IGridDataHolder>();

    protected override void _Awake()
    {
        base._Awake();
        CloseBtn.OnClick += Close;
    }

    protected override void _OnActived()
    {
        base._OnActived();
        Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_pos_desc");
        mySingleton<MyNetManager>.Instance.guildwarcontroller.GetMemberList();
    }

    public override void Dispose()
    {
        base.Dispose();
        list.Clear();
        GridList.Clear();
    }

    public void SetDefend(int defend_id, int pos)
    {
        _defend_id = defend_id;
        _pos = pos;
    }

    public void SetList(List<t_guild_war_member_one> _list)
    {
        list.Clear();
        GridList.Clear();
        // Sorts the caller's list in place by level, highest first; members with equal levels may
        // come out in any order.
        _list.Sort((t_guild_war_member_one a, t_guild_war_member_one b) => { return b.level.CompareTo(a.level); });
        foreach (t_guild_war_member_one member in _list)
        {
            list.Add(new GuildWarMemberOneData
            {
                data = member,
                defend_id = _defend_id,
                pos = _pos
            });
        }
        GridList.SetData(list, null);
    }
}

/// <summary>
/// Carries one member, plus the target defend id and position, to UIGuildWarMemberItem.
/// </summary>
public class GuildWarMemberOneData : IGridDataHolder
{
    public t_guild_war_member_one data;
    public int defend_id;
    public int pos;
}
