/*
 * Guild management panel. On activation it requests the join-applicant list and the event log,
 * then shows the cached level limit and auto-accept setting. The server replies come back through
 * the set* methods, which refill the applicant grid, rebuild the event text or update
 * MyGuildManage. The refesh flag lets one activation skip the network requests after the
 * level-limit input was opened.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;
using ProtoBuf;

public class UIGuildManage : UIPanelBase {
    public GridLayout ApplyList;

    public GameObject Content;
    public TextMesh EvenText;//事件

    public TextMesh LevelText;
    public tk2dUIItem LevelBtn;

    public tk2dUIToggleButton AutoBtn;

    /// <summary>
    /// Backing list for the applicant grid; cleared before every refill and on Dispose.
    /// </summary>
    List<IGridDataHolder> _applyList = new List<IGridDataHolder>();

    /// <summary>
    /// True by default; the level button clears it so the next _OnActived skips both list requests
    /// once and then sets it back to true.
    /// </summary>
    bool refesh = true;
    protected override void _Awake() {
        AutoBtn.OnToggle += AutoBtn_OnToggle;
        LevelBtn.OnClickUIItem += LevelBtn_OnClickUIItem;
    }

    void LevelBtn_OnClickUIItem(tk2dUIItem obj) {
        refesh = false;
        // A level limit of "0" is passed as empty input, so the popup opens without a prefilled 0.
        mySingleton<MyGuildManage>.Instance.setInputText(GuildInputType.guild_level, new InputTextData(LevelText.text == "0" ? string.Empty : LevelText.text, mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_limit_level_1"), mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_limit_level")));
    }

    void AutoBtn_OnToggle(tk2dUIToggleButton obj) {
        // 开启自动处理 0否 1是
        if(obj.IsOn) {
            mySingleton<MyNetManager>.Instance.guildController.changeAutoDeal(1);
        }else {
            mySingleton<MyNetManager>.Instance.guildController.changeAutoDeal(0);
        }
    }

    public override void Dispose() {
        base.Dispose();
        _applyList.Clear();
        ApplyList.Clear();
        Content.gameObject.SetActive(false);
    }


    protected override void _OnActived() {
        base._OnActived();
        if(refesh) {
            // 申请列表
            mySingleton<MyNetManager>.Instance.guildController.getJoinMemberList();
            // 获取事件列表
            mySingleton<MyNetManager>.Instance.guildController.getEventList();
        }else {
            refesh = true;
        }

        // Level text and toggle are refreshed from cached guild info on every activation, even
        // when the requests were skipped.
        LevelText.text = mySingleton<MyGuildManage>.Instance.MyGuildInfo.level_limit.ToString();

        if(mySingleton<MyGuildManage>.Instance.MyGuildInfo.auto_deal == 1) {
            AutoBtn.IsOn = true;
        }else {
            AutoBtn.IsOn = false;
        }
    }

    public void setApplyList(List<t_guild_apply_list_one> _list, int result) {
        // Content stays hidden until an applicant list arrives; Dispose hides it again.
        Content.gameObject.SetActive(true);
        _applyList.Clear();
        // 把获取来的数据存到本地，然后刷新页面
        foreach (t_guild_apply_list_one data in _list) {
            _applyList.Add(new GuildApplyData(data));
        }
        ApplyList.SetData(_applyList);
    }
    // 设置处理请求
    public void setDealApply(int result) {
        // A result of 1 is success: both lists are re-requested so the panel reflects the
        // decision, and a localized confirmation is shown; any other value is shown as the server
        // notice for that code.
        if(result == 1) {
            mySingleton<MyNetManager>.Instance.guildController.getJoinMemberList();
            mySingleton<MyNetManager>.Instance.guildController.getEventList();
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_setDealApply"));
        }else {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(result));
        }
    }

    // 设置事件列表
    public void setEventList(List<t_guild_event_one> _list, int result) {
        EvenText.text = string.Empty;
        // Walks from the end of the list so the newest events come first. With 20 events _num is 7
        // and i runs 19 down to 8 (12 lines); with 5 events _num is clamped to -1 and indices 4 to
        // 0 are all shown.
        int _num = _list.Count - 13;
        if(_num < 0) {
            _num = -1;
        }
        for(int i = _list.Count - 1; i > _num; i--) {
            // Types 1 to 4 each use their own localized template, filled with the event date as
            // yyyy-MM-dd and the nickname, or "*" when it is empty; each line is wrapped at 165
            // and appended. Other types add nothing.
            switch (_list[i].type) {
                case 1:
                    EvenText.text += MyGuildManage.BreakLine(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_EvenText_1"), GameUtility.GetDateTime(_list[i].event_time).ToString("yyyy-MM-dd"), string.IsNullOrEmpty(_list[i].nick) ? "*" : _list[i].nick), EvenText, 165);
                    break;
                case 2:
                    EvenText.text += MyGuildManage.BreakLine(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_EvenText_2"), GameUtility.GetDateTime(_list[i].event_time).ToString("yyyy-MM-dd"), string.IsNullOrEmpty(_list[i].nick) ? "*" : _list[i].nick), EvenText, 165);
                    break;
                case 3:
                    EvenText.text += MyGuildManage.BreakLine(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_EvenText_3"), GameUtility.GetDateTime(_list[i].event_time).ToString("yyyy-MM-dd"), string.IsNullOrEmpty(_list[i].nick) ? "*" : _list[i].nick), EvenText, 165);
                    break;
                case 4:
                    EvenText.text += MyGuildManage.BreakLine(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_EvenText_4"), GameUtility.GetDateTime(_list[i].event_time).ToString("yyyy-MM-dd"), string.IsNullOrEmpty(_list[i].nick) ? "*" : _list[i].nick), EvenText, 165);
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// 设置自动设置加入公会
    /// </summary>
    /// <param name="_list"></param>
    /// <param name="result"></param>
    public void setChangeAutoDeal(List<t_guild_info> _list, int result) {
        mySingleton<MyGuildManage>.Instance.UpdateGuild(_list, result);
    }
    /// <summary>
    /// 修改等级限制
    /// </summary>
    /// <param name="_list"></param>
    /// <param name="result"></param>
    public void setChangeLevelLimit(List<t_guild_info> _list, int result) {
        // The reply goes to MyGuildManage first; the label then reads the first entry, so this
        // expects a non-empty list.
        mySingleton<MyGuildManage>.Instance.UpdateGuild(_list, result);
        LevelText.text = _list[0].level_limit.ToString();
    }
}
/// <summary>
/// Grid data holder wrapping one applicant record; UIGuildDealApplyItem casts its data back to this
/// type.
/// </summary>
public class GuildApplyData : IGridDataHolder {
    public t_guild_apply_list_one _data;
    public GuildApplyData(t_guild_apply_list_one app_date) {
        _data = app_date;
    }
}
