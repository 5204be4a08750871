/*
 * Shows the buff picker popup for one defense point. SetDefend_id maps the point to a buff
 * category and then either lists the matching defense buffs at once or, in attack mode, asks the
 * server for the attack buff state, which comes back through SetAttackBuffList. Rows are
 * GuildWarBuffData shown by UIGuildWarBuffItem, and Dispose empties both the list and the grid.
 */
using System.Collections.Generic;
using proto;
using UnityEngine;

public class UIGuildWarDefendBuff : UIPopBase
{

    public GridLayout GridList;
    public TextMesh Desc;
    public tk2dUIItem CloseBtn;
    public tk2dSprite Title;
    /// <summary>
    /// Not cleared between SetDefend_id calls, only in Dispose.
    /// </summary>
    private List<IGridDataHolder> list = new List<IGridDataHolder>();

    private int _defend_id;
    private int _defend_type;

    protected override void _Awake()
    {
        base._Awake();
        CloseBtn.OnClick += Close;
    }

    public override void Dispose()
    {
        base.Dispose();
        GridList.Clear();
        list.Clear();
    }

    public void SetDefend_id(int defend_id, int use_type)
    {
        _defend_id = defend_id;
        // Point 1 is category 1, points 2 and 3 are category 2, and every other id is category 3.
        if (_defend_id == 1)
        {
            _defend_type = 1;
        }
        else if (_defend_id == 2 || _defend_id == 3)
        {
            _defend_type = 2;
        }
        else
        {
            _defend_type = 3;
        }

        if (use_type == 1)//防守
        {
            Title.SetSprite("buff_title");
            Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_buff_desc");
            foreach (var v in mySingleton<MyGuildWarManage>.Instance.buffList)
            {
                if (v.Value.defend_type == _defend_type)
                {
                    // The row's defend_type gets the point id rather than the category, because
                    // the row passes it to SetBuff.
                    list.Add(new GuildWarBuffData() { use_type = use_type, defend_type = defend_id, desc = v.Value.desc, icon = v.Value.icon, id = v.Value.id, name = v.Value.name, gold = v.Value.gold, times = v.Value.times });
                }
            }
            GridList.SetData(list);
            GridList.Refresh();
        }
        else if (use_type == 2)
        {
            mySingleton<MyNetManager>.Instance.guildwarcontroller.GetAttackBuffState();
            Title.SetSprite("buff_attack_title");
            Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_buff_desc");
        }
    }

    public void SetAttackBuffList(List<t_guild_war_attacker_buff_state> buff_state)
    {
        // Rows are built only when the reply has exactly one state entry; otherwise the grid is
        // refreshed with whatever data it already had.
        if (buff_state.Count == 1)
        {
            foreach (var v in mySingleton<MyGuildWarManage>.Instance.buffList)
            {
                if (v.Value.use_type == 2)//攻击方
                {
                    // The buff named in the state shows its remaining uses (rest_time); every
                    // other attack buff shows its configured times.
                    if (v.Value.id == buff_state[0].buff_id)
                    {
                        list.Add(new GuildWarBuffData() { use_type = 2, defend_type = _defend_id, desc = v.Value.desc, icon = v.Value.icon, id = v.Value.id, name = v.Value.name, gold = v.Value.gold, times = buff_state[0].rest_time });
                    }
                    else
                        list.Add(new GuildWarBuffData() { use_type = 2, defend_type = _defend_id, desc = v.Value.desc, icon = v.Value.icon, id = v.Value.id, name = v.Value.name, gold = v.Value.gold, times = v.Value.times });
                }
            }
            GridList.SetData(list);
        }
        GridList.Refresh();
    }
}

/// <summary>
/// Row data for one buff entry, copied from the manager's buffList plus the mode and the defense
/// point.
/// </summary>
public class GuildWarBuffData : IGridDataHolder
{
    public int id;
    public string name;
    public string desc;
    public int icon;
    public int gold;
    public int defend_type;
    public int use_type;
    public int times;
}
