/*
 * Shows the detail popup for one defense point. When activated it requests the point's detail info
 * from the server, and SetList fills the defender grid, the count and limit text, the buff label
 * and the visibility of the position and lineup buttons from the reply. The position button opens
 * UIGuildWarDefendPos at the first free slot found by GetPos. The change button opens the lineup
 * screen and sends the chosen heroes for that slot, and the input button edits the point's player
 * limit, whose result arrives through UpdateLimit.
 */
using System;
using System.Collections.Generic;
using proto;
using UnityEngine;

public class UIGuildWarDefendInfo : UIPopBase
{
    public GridLayout grid;
    public tk2dUIItem PosBtn;
    public tk2dUIItem ChangeBtn;
    public tk2dUIItem CloseBtn;
    public tk2dUIItem InputBtn;

    public tk2dSprite Title;
    public TextMesh InputText;
    public TextMesh Lable;
    public TextMesh BuffLable;


    /// <summary>
    /// Grid rows, one per defender; their count is also compared against the limit.
    /// </summary>
    private List<IGridDataHolder> _list = new List<IGridDataHolder>();

    private int _defend_id;
    /// <summary>
    /// First free slot from the last SetList, used by both the position and change buttons.
    /// </summary>
    private int _pos;
    private int _master_type;
    /// <summary>
    /// Current limit from the server; _input_max_player is the highest value offered in the input
    /// hint.
    /// </summary>
    private int _max_player;
    private int _input_max_player;

    private bool refesh = true;

    protected override void _Awake()
    {
        base._Awake();
        PosBtn.OnClickUIItem += _OnClickUIItem;
        ChangeBtn.OnClickUIItem += _OnClickUIItem;
        InputBtn.OnClickUIItem += _OnClickUIItem;
        CloseBtn.OnClick += Close;
    }

    void _OnClickUIItem(tk2dUIItem obj)
    {
        if (obj == PosBtn)
        {
            var a = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarDefendPos) as UIGuildWarDefendPos;
            a.SetDefend(_defend_id, _pos);
        }
        else if (obj == ChangeBtn)
        {
            UIEmbattle embattle = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle) as UIEmbattle;
            // _defend_id and _pos are read when the lineup is confirmed, not when the screen
            // opens.
            embattle.SetEmbattle(BattleType.GuildWarDefendHeroList1, delegate (int[] heroes)
            {
                mySingleton<MyNetManager>.Instance.guildwarcontroller.SetDefend(_defend_id, _pos, heroes, null);
                embattle.Close();
            }, -1);
        }
        else if (obj == InputBtn)
        {
            // Pre-fills the current limit and formats the hint with the point's maximum.
            mySingleton<MyGuildManage>.Instance.setInputText(GuildInputType.guild_war_change_max, new InputTextData(_max_player.ToString(), string.Empty, string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defendinfo_input"), _input_max_player)));
        }
    }

    private int GetPos(List<t_guild_war_defender> ls)
    {
        // Sorts the passed list in place by pos and returns the lowest missing position, counting
        // from 1. Positions 1, 2, 4 give 3, because pos 4 is greater than i+1 = 3. Positions 1, 2,
        // 3 give 4, and an empty list gives 1.
        ls.Sort((a, b) => { return a.pos.CompareTo(b.pos); });
        for (int i = 0; i < ls.Count; i++)
        {
            if (ls[i].pos > i + 1)
            {
                return i + 1;
            }
        }
        return ls.Count + 1;
    }

    protected override void _OnActived()
    {
        base._OnActived();
        if (refesh)
        {
            mySingleton<MyNetManager>.Instance.guildwarcontroller.GetDetailInfo(_defend_id);

            // The title follows the same categories as UIGuildWarDefendBuff: point 1, points 2 and
            // 3, then the rest.
            if (_defend_id == 1)
            {
                Title.SetSprite("cella_house");
            }
            else if (_defend_id == 2 || _defend_id == 3)
            {
                Title.SetSprite("middle_house");
            }
            else
            {
                Title.SetSprite("out_house");
            }
            //修改上限
            if (mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_pos == 1)
            {
                InputBtn.enabled = true;
            }
            else
            {
                InputBtn.enabled = false;
            }
        }
    }

    public override void Dispose()
    {
        base.Dispose();
        grid.Clear();
        _list.Clear();

        refesh = true;
    }

    public void SetDefend_id(int defend_id, int master_type)
    {
        _defend_id = defend_id;
        _master_type = master_type;
        // Also stored in the manager, so other code can read which point this popup shows.
        mySingleton<MyGuildWarManage>.Instance.Defend_id = defend_id;

        // Maximum limit offered: 20 for point 1, 10 for points 2 and 3, and 5 for any other id.
        if (_defend_id == 1)
        {
            _input_max_player = 20;
        }
        else if (_defend_id == 2 || _defend_id == 3)
        {
            _input_max_player = 10;
        }
        else if (_defend_id >= 4 || _defend_id <= 7)
        {
            _input_max_player = 5;
        }
    }

    public void SetList(List<t_guild_war_detail_info_one> list)
    {
        grid.Clear();
        _list.Clear();

        // Only a reply with exactly one entry is shown; any other reply leaves the grid and list
        // empty after the clears above.
        if (list.Count == 1)
        {
            list[0].defender_list.Sort((a, b) => { return a.pos.CompareTo(b.pos); });
            foreach (var v in list[0].defender_list)
            {
                _list.Add(new GuildWarDetailInfoData() { data = v, defend_id = _defend_id, master_type = _master_type });
            }
            grid.SetData(_list);

            // With room left, master_type 1 shows both buttons only to guild_pos 1. Other types
            // always show the change button and show the position button only to guild_pos 1. A
            // full point hides both buttons.
            if (_list.Count < list[0].max_player)
            {
                if (_master_type == 1)
                {
                    if (mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_pos == 1)
                    {
                        PosBtn.gameObject.SetActive(true);
                        ChangeBtn.gameObject.SetActive(true);
                    }
                    else
                    {
                        PosBtn.gameObject.SetActive(false);
                        ChangeBtn.gameObject.SetActive(false);
                    }
                }
                else
                {
                    ChangeBtn.gameObject.SetActive(true);
                    if (mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_pos == 1)
                    {
                        PosBtn.gameObject.SetActive(true);
                    }
                    else
                        PosBtn.gameObject.SetActive(false);
                }
            }
            else
            {
                ChangeBtn.gameObject.SetActive(false);
                PosBtn.gameObject.SetActive(false);
            }
            _pos = GetPos(list[0].defender_list);
            _max_player = list[0].max_player;
            InputText.text = list[0].defender_list.Count + "/" + _max_player;

            // IsDefend is a one-shot flag in the manager: when it is set, the grid is refreshed
            // and scrolled to the end, then the flag is cleared.
            if (mySingleton<MyGuildWarManage>.Instance.IsDefend)
            {
                grid.Refresh();
                grid.ScrollableArea.Value = 1;
                mySingleton<MyGuildWarManage>.Instance.IsDefend = false;
            }
            //Buff
            List<int> li = null;
            // Each name is followed by a comma, and Substring cuts the last one, so buffs A and B
            // give "A,B," shown as "A,B". The none text also gets a comma, so s is never empty
            // when it is cut.
            string s = string.Empty;
            if (mySingleton<MyGuildWarManage>.Instance.Defend_Have_buff.TryGetValue(_defend_id, out li))
            {
                if (li.Count > 0)
                {
                    foreach (var v in li)
                    {
                        s += mySingleton<MyGuildWarManage>.Instance.buffList[v].name + ",";
                    }
                }
                else
                {
                    s = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_flagbuff_none") + ",";
                }
            }
            else
            {
                s = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_flagbuff_none") + ",";
            }
            BuffLable.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defendinfo_lable2") + s.Substring(0, s.Length - 1);
        }
    }

    public void UpdateLimit(int maxLevel)
    {
        // Shows only the new limit, and toggles both buttons for any guild_pos by comparing the
        // current row count with it.
        InputText.text = maxLevel.ToString();

        if (_list.Count < maxLevel)
        {
            ChangeBtn.gameObject.SetActive(true);
            PosBtn.gameObject.SetActive(true);
        }
        else
        {
            ChangeBtn.gameObject.SetActive(false);
            PosBtn.gameObject.SetActive(false);
        }
    }

}

/// <summary>
/// Grid row for one defender, carrying the point id and the master type.
/// </summary>
public class GuildWarDetailInfoData : IGridDataHolder
{
    public t_guild_war_defender data;
    public int defend_id;
    public int master_type;
}
