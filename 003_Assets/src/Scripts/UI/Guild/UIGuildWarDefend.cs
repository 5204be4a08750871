/*
 * Runs the main defense panel of the guild war. On activation it requests basic info from the
 * server, and SetBasicInfo later fills the flag buff icons and rebuilds the shared
 * Defend_Have_buff table that buff rows and the info popup read. Start shows a countdown for the
 * current defense phase, moving from the all-member phase to the master-only phase through
 * changeTime. House buttons open the info popup for a defense point and flag buttons open the buff
 * popup, both keyed by a defend_id taken from the button's index. If SetMasterType is never
 * called, master_type stays 0.
 */
using System.Collections.Generic;
using proto;
using UnityEngine;

public class UIGuildWarDefend : UIPanelBase
{
    public UITimerCounter StateTime;
    public TextMesh StateDesc;
    public TextMesh Desc;
    public tk2dUIItem Race;
    public tk2dUIItem Setting;
    public tk2dUIItem[] HouseBtn;
    public tk2dUIItem[] FlagBtn;

    /// <summary>
    /// One entry per flag, indexed by defend_id minus 2.
    /// </summary>
    public UITimeBuff[] flagText;
    public tk2dUIItem CloseBtn;

    /// <summary>
    /// Last clicked defense point; a button that matches no entry leaves the previous value in
    /// place.
    /// </summary>
    private int defend_id;
    /// <summary>
    /// Passed to the info popup; set only through SetMasterType.
    /// </summary>
    private int master_type;

    protected override void _Awake()
    {
        base._Awake();
        CloseBtn.OnClick += Close;
        Race.OnClick += Race_OnClick;
        Setting.OnClick += Setting_OnClick;
        foreach (var v in HouseBtn)
        {
            v.OnClickUIItem += item_OnClickUIItem;
        }
        foreach (var v in FlagBtn)
        {
            v.OnClickUIItem += item_OnClickUIItem1;
        }
    }

    protected override void _OnActived()
    {
        base._OnActived();
        mySingleton<MyNetManager>.Instance.guildwarcontroller.GetBasicInfo();

        // Only guild_pos 1 sees the setting button; the same check gates flag clicks here and the
        // limit input in UIGuildWarDefendInfo.
        if (mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_pos == 1)
        {
            Setting.gameObject.SetActive(true);
        }
        else
            Setting.gameObject.SetActive(false);
    }

    void Start()
    {
        StateTime.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_time_format");

        //防守开放判定
        if (mySingleton<MyGuildWarManage>.Instance.ExistsState(4) || mySingleton<MyGuildWarManage>.Instance.ExistsState(5))
        {
            if (mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(4) > 0)
            {
                StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(4), 0, changeTime, 4);
                StateDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_state_all");
            }
            else
            {
                StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(5));
                StateDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_state_master");
            }
        }
        else if (mySingleton<MyGuildWarManage>.Instance.ExistsState(8) || mySingleton<MyGuildWarManage>.Instance.ExistsState(9))
        {
            if (mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(8) > 0)
            {
                StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(8), 0, changeTime, 8);
                StateDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_state_all");
            }
            else
            {
                StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(9));
                StateDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_state_master");
            }
        }
        else if (mySingleton<MyGuildWarManage>.Instance.ExistsState(12) || mySingleton<MyGuildWarManage>.Instance.ExistsState(13))
        {
            if (mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(12) > 0)
            {
                StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(12), 0, changeTime, 12);
                StateDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_state_all");
            }
            else
            {
                StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(13));
                StateDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_state_master");
            }
        }

        Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_desc");
    }

    /// <summary>
    /// Called when the first state of a pair ends; the number passed to StartCountDown picks the
    /// second state, so 8 starts the countdown to state 9. Any other number leaves the timer as it
    /// is but still switches the text.
    /// </summary>
    private void changeTime(object obj)
    {
        if ((int)obj == 4)
        {
            StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(5));
        }
        else if ((int)obj == 8)
            StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(9));
        else if ((int)obj == 12)
            StateTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(13));

        StateDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_state_master");
    }

    #region Click
    //flag
    void item_OnClickUIItem1(tk2dUIItem obj)
    {
        if (mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_pos == 1)
        {
            // Flag buttons start at defense point 2: FlagBtn[0] maps to 2, up to FlagBtn[5] as 7.
            // The popup opens in defense mode (use_type 1), and members with another guild_pos get
            // no response.
            if (obj == FlagBtn[0])
            {
                defend_id = 2;
            }
            else if (obj == FlagBtn[1])
            {
                defend_id = 3;
            }
            else if (obj == FlagBtn[2])
            {
                defend_id = 4;
            }
            else if (obj == FlagBtn[3])
            {
                defend_id = 5;
            }
            else if (obj == FlagBtn[4])
            {
                defend_id = 6;
            }
            else if (obj == FlagBtn[5])
            {
                defend_id = 7;
            }
            var a = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarDefendBuff) as UIGuildWarDefendBuff;
            a.SetDefend_id(defend_id, 1);
        }
    }

    // house
    void item_OnClickUIItem(tk2dUIItem obj)
    {
        // House buttons map index plus one to the point: HouseBtn[0] is point 1, which has no
        // flag, up to HouseBtn[6] as point 7.
        if (obj == HouseBtn[0])
        {
            defend_id = 1;
        }
        else if (obj == HouseBtn[1])
        {
            defend_id = 2;
        }
        else if (obj == HouseBtn[2])
        {
            defend_id = 3;
        }
        else if (obj == HouseBtn[3])
        {
            defend_id = 4;
        }
        else if (obj == HouseBtn[4])
        {
            defend_id = 5;
        }
        else if (obj == HouseBtn[5])
        {
            defend_id = 6;
        }
        else if (obj == HouseBtn[6])
        {
            defend_id = 7;
        }

        var a = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarDefendInfo) as UIGuildWarDefendInfo;
        a.SetDefend_id(defend_id, master_type);
    }

    //设置
    void Setting_OnClick()
    {
        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarDefendSetting);
    }

    void Race_OnClick()
    {
        var a = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildSchedule) as UIGuildSchedule;
        a.SetData(mySingleton<MyGuildWarManage>.Instance.agenda_list);
    }
    #endregion

    //基本信息
    public void SetBasicInfo(List<t_guild_war_basic_info_one> list)
    {
        // The table is cleared first because Add below throws on an existing key; a list with two
        // entries for the same defend_id would still throw.
        mySingleton<MyGuildWarManage>.Instance.Defend_Have_buff.Clear();

        foreach (var v in list)
        {
            var a = new List<int>();
            // Point 1 has no flag, so only points 2 and above are shown and stored.
            if (v.defend_id > 1)
            {

                // A buff id of 0 means an empty slot. For example, defend_id 3 with buff_id 0 and
                // buff_id2 15 puts 15 in a and shows the small icon of buff 15 on flagText[1].
                if (v.buff_id == 0 && v.buff_id2 == 0)
                {
                    flagText[v.defend_id - 2].SetText("none");
                }
                else if (v.buff_id2 == 0)
                {
                    a.Add(v.buff_id);
                    flagText[v.defend_id - 2].SetText("buff_icon_s_" + mySingleton<MyGuildWarManage>.Instance.buffList[v.buff_id].icon);
                }
                else if (v.buff_id == 0)
                {
                    a.Add(v.buff_id2);
                    flagText[v.defend_id - 2].SetText("buff_icon_s_" + mySingleton<MyGuildWarManage>.Instance.buffList[v.buff_id2].icon);
                }
                else
                {
                    a.Add(v.buff_id);
                    a.Add(v.buff_id2);
                    flagText[v.defend_id - 2].SetTwoText("buff_icon_s_" + mySingleton<MyGuildWarManage>.Instance.buffList[v.buff_id].icon, "buff_icon_s_" + mySingleton<MyGuildWarManage>.Instance.buffList[v.buff_id2].icon, 2);
                }

                // Points with no buff get no entry, which buff rows and the info popup treat as
                // having none.
                if (a.Count > 0)
                {
                    mySingleton<MyGuildWarManage>.Instance.Defend_Have_buff.Add(v.defend_id, a);
                }
            }
        }
    }

    //类型
    public void SetMasterType(int type)
    {
        master_type = type;
    }
}
