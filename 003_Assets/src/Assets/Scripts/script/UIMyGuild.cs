/*
 * Runs the player's own guild panel. Activation closes it if the player has no guild; otherwise it
 * requests guild info and, when IsSign holds, the sign state. UpdateInfo copies
 * MyGuildManage.MyGuildInfo into the labels, shows leader-only controls for guild_pos 1 and
 * requests the member list, which setMemberList puts into the grid with the leader first. Server
 * result handlers fetch the member list again on result 1 and otherwise show the server notice for
 * the code. Kick, disband and leave outcomes show a notice, clear the local guild state and close
 * the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMyGuild : UIPanelBase
{
    public GridLayout MemberList;
    public GameObject MemberContent;

    public TextMesh GuildNotice;
    public tk2dClippedSprite HeadIcon;
    public TextMesh GuildCreater;
    public TextMesh GuildName;
    public TextMesh GuildCount;

    public tk2dUIItem ActivityBtn;
    public tk2dUIItem SignBtn;
    public tk2dUIItem LeaveBtn;
    public TextMesh LeaveText;
    public tk2dUIItem ManageBtn;

    public TextMesh CreateTimeText;

    public tk2dUIItem NoticeMask;
    public tk2dUIItem HeadBtn;
    public TextMesh GuildID;

    public tk2dSprite ManagePoint;
    public tk2dSprite SignPoint;
    public tk2dUIItem enabledSign;
    public tk2dUIItem ActivityMask;

    /// <summary>
    /// Copy of MyGuildInfo taken by UpdateInfo or setChangeMaster. Handlers that read it, such as
    /// the notice and leave buttons, need one of those to have run first.
    /// </summary>
    private proto.t_guild_info guild_info;

    /// <summary>
    /// Backing list for the member grid, rebuilt by setMemberList.
    /// </summary>
    private List<IGridDataHolder> _memberlist = new List<IGridDataHolder>();

    public tk2dUIItem FubenBtn;
    public tk2dUIItem WarBtn;
    public UITimerCounter ActivityTime;
    public TextMesh ActivityDesc;
    public GameObject ActivityObj;

    protected override void _Awake()
    {
        ActivityBtn.OnClick += ActivityBtn_OnClickUIItem;
        SignBtn.OnClick += SignBtn_OnClickUIItem;
        LeaveBtn.OnClick += LeaveBtn_OnClickUIItem;
        ManageBtn.OnClick += ManageBtn_OnClickUIItem;
        NoticeMask.OnClick += NoticeMask_OnClickUIItem;
        HeadBtn.OnClick += HeadBtn_OnClickUIItem;
        WarBtn.OnClick += WarBtn_OnClick;
        FubenBtn.OnClick += FubenBtn_OnClick;
        ActivityMask.OnClick += ActivityMask_OnClick;
    }
    void ActivityMask_OnClick()
    {
        ActivityObj.gameObject.SetActive(false);
    }

    void FubenBtn_OnClick()
    {
        mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_zwkf"));
    }

    void WarBtn_OnClick()
    {
        mySingleton<MyNetManager>.Instance.guildwarcontroller.GetState();
        ActivityObj.gameObject.SetActive(false);
    }

    void HeadBtn_OnClickUIItem()
    {
        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ChangeGuildIcon, 0);
    }

    void NoticeMask_OnClickUIItem()
    {
        // Opens the notice editor with the current notice text and two localized prompt strings.
        mySingleton<MyGuildManage>.Instance.setInputText(GuildInputType.guild_notice, new InputTextData(guild_info.notice, mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_notice"), mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_notice_1")));
    }

    void ManageBtn_OnClickUIItem()
    {
        // Clears the reminder flag that UpdateInfo uses to show ManagePoint, then records a guild
        // track point before opening the manage UI.
        mySingleton<MyGuildManage>.Instance.IsPoint = false;
        mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.Guild);
        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildManage, 0);
    }

    void LeaveBtn_OnClickUIItem()
    {
        // guild_pos 1 is treated as the leader, who can only disband; everyone else leaves. Either
        // request is sent only when the message box returns OK.
        if (guild_info.guild_pos == 1)
        {
            mySingleton<MyUIManager>.Instance.ShowMessageBox(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_disband"), UIMessageBoxType.OkCancel, type =>
            {
                if (type == UIMessageBoxConfirmType.OK)
                {
                    mySingleton<MyNetManager>.Instance.guildController.disbandGuild();
                }
            }, 0);
        }
        else
        {
            mySingleton<MyUIManager>.Instance.ShowMessageBox(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_leave"), UIMessageBoxType.OkCancel, type =>
            {
                if (type == UIMessageBoxConfirmType.OK)
                {
                    mySingleton<MyNetManager>.Instance.guildController.leaveGuild();
                }
            }, 0);
        }
    }
    void SignBtn_OnClickUIItem()
    {
        mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.Guild);
        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildSign, 0);
    }

    void ActivityBtn_OnClickUIItem()
    {
        ActivityObj.gameObject.SetActive(true);
    }

    protected override void _OnActived()
    {
        base._OnActived();
        // The member list stays hidden until setMemberList has data for it.
        MemberContent.SetActive(false);
        if (!mySingleton<MyGuildManage>.Instance.IsGuild)
        {
            Close();
        }
        else
        {
            mySingleton<MyNetManager>.Instance.guildController.getGuildInfo();
            if (mySingleton<MyGuildManage>.Instance.IsSign)
            {
                mySingleton<MyNetManager>.Instance.guildController.signState();
            }
        }
    }

    public override void Dispose()
    {
        base.Dispose();
        MemberContent.SetActive(false);
        // Clears the grid and its backing list so a reopened panel starts empty, and hides the
        // activity popup.
        MemberList.Clear();
        _memberlist.Clear();
        ActivityObj.gameObject.SetActive(false);
    }

    public void setBeKick()
    {
        mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_bekick"));
        // Each exit path passes null and 1 to the manager's setLeaveGuild before closing the
        // panel.
        mySingleton<MyGuildManage>.Instance.setLeaveGuild(null, 1);
        Close();
    }

    public void setBeDisband()
    {
        mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_bedisband"));
        mySingleton<MyGuildManage>.Instance.setLeaveGuild(null, 1);
        Close();
    }

    public void setLeaveGuild(int p)
    {
        // Only p equal to 1 is handled; any other value does nothing.
        if (p == 1)
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_levelshow"));
            mySingleton<MyGuildManage>.Instance.setLeaveGuild(null, 1);
            Close();
        }
    }

    public void setMemberList(List<proto.t_guild_member_one> _list, int result)
    {
        MemberContent.SetActive(true);
        _memberlist.Clear();
        foreach (proto.t_guild_member_one _grid in _list)
        {
            // Leaders are inserted at the front and the rest appended in received order, so [A pos
            // 3, L pos 1, B pos 2] becomes [L, A, B]. A second pos-1 entry would go ahead of the
            // first.
            if (_grid.guild_pos == 1)
            {
                _memberlist.Insert(0, new GuildMemberData() { guild_member_one_data = _grid });
            }
            else
            {
                _memberlist.Add(new GuildMemberData() { guild_member_one_data = _grid });
            }
        }

        MemberList.SetData(_memberlist, null);
    }

    public void setChangeMsg(List<proto.t_guild_member_one> _list, int result)
    {
        // Result 1 means success, and the list is fetched again rather than taken from _list. Any
        // other code is shown as a server notice.
        if (result == 1)
        {
            mySingleton<MyNetManager>.Instance.guildController.getMemberList();
        }
        else
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(result));
        }
    }

    public void setChangeMaster(int result)
    {
        if(result == 1)
        {
            // Re-reads MyGuildInfo because the leader may have changed, then refreshes the creator
            // label and the leader-only controls. Unlike UpdateInfo, this leaves HeadBtn as it
            // was.
            guild_info = mySingleton<MyGuildManage>.Instance.MyGuildInfo;
            mySingleton<MyNetManager>.Instance.guildController.getMemberList();
            GuildCreater.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_creater"), guild_info.master);
            if(guild_info.guild_pos == 1) //攻会长
            {
                LeaveText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_disband_btn");
                NoticeMask.gameObject.SetActive(true);
                ManageBtn.gameObject.SetActive(true);
            }
            else
            {
                LeaveText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_leave_btn");
                NoticeMask.gameObject.SetActive(false);
                ManageBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(result));
        }
    }

    public void setKickPlayer(int playerID, int result)
    {
        if(result == 1)
        {
            mySingleton<MyNetManager>.Instance.guildController.getMemberList();
        }
        else
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(result));
        }
    }
    public void UpdateInfo()
    {
        // ManagePoint follows IsPoint. A pending sign point shows SignPoint and hides enabledSign,
        // and otherwise the reverse.
        if (mySingleton<MyGuildManage>.Instance.IsPoint)
        {
            ManagePoint.gameObject.SetActive(true);
        }
        else
        {
            ManagePoint.gameObject.SetActive(false);
        }
        if (mySingleton<MyGuildManage>.Instance.IsSignPoint)
        {
            SignPoint.gameObject.SetActive(true);
            enabledSign.gameObject.SetActive(false);
        }
        else
        {
            SignPoint.gameObject.SetActive(false);
            enabledSign.gameObject.SetActive(true);
        }
        guild_info = mySingleton<MyGuildManage>.Instance.MyGuildInfo;
        GuildID.text = string.Format("ID：{0}", guild_info.guild_id);
        GuildName.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_name_end"), guild_info.guild_name);
        GuildCreater.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_creater"), guild_info.master);
        GuildCount.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_count"), guild_info.member_num, guild_info.member_max);
        // create_time is converted by GameUtility.GetDateTime and printed as year/month/day.
        CreateTimeText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_createtime") + GameUtility.GetDateTime(guild_info.create_time).ToString("yyyy/MM/dd");
        if (guild_info.guild_pos == 1) //攻会长
        {
            LeaveText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_disband_btn");
            NoticeMask.gameObject.SetActive(true);
            ManageBtn.gameObject.SetActive(true);
            HeadBtn.gameObject.SetActive(true);
        }
        else
        {
            LeaveText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_leave_btn");
            NoticeMask.gameObject.SetActive(false);
            ManageBtn.gameObject.SetActive(false);
            HeadBtn.gameObject.SetActive(false);
        }
        GuildNotice.text = MyGuildManage.BreakLine(guild_info.notice, GuildNotice, 120);
        HeadIcon.SetSprite("guild_icon_" + guild_info.icon);
        // The member list arrives later through setMemberList.
        mySingleton<MyNetManager>.Instance.guildController.getMemberList();
    }

    public void SetActivtiyInfo(string format, int uid)
    {
        // Opens the activity popup and counts down to the end of state uid. When the countdown
        // finishes, Finish hides the timer and runs the war button path.
        ActivityObj.gameObject.SetActive(true);
        ActivityTime.gameObject.SetActive(true);
        ActivityTime.Format = format;
        ActivityTime.StartCountDown(mySingleton<MyGuildWarManage>.Instance.GetNowToEndTime(uid), 0, Finish, null);
    }

    void Finish(object obj)
    {
        ActivityTime.gameObject.SetActive(false);
        // Reuses the war button handler, which requests the current war state and hides the
        // activity popup.
        WarBtn_OnClick();
    }
}

/// <summary>
/// Wraps one member record so the grid can hold it as an IGridDataHolder.
/// </summary>
public class GuildMemberData : IGridDataHolder
{
    public proto.t_guild_member_one guild_member_one_data;
}
