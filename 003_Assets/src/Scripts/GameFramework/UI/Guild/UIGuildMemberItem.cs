/*
 * Renders one guild member row: level and name, a label for guild_pos 1, the member's wrapped
 * message, time since last login and head sprite. Only the local player's own row shows the button
 * that opens the shared input popup for editing their message. A viewer whose own guild_pos is 1
 * can tap another member's row to open a TipGuildManage popup carrying that member's id and nick.
 */
using System;
using UnityEngine;

public class UIGuildMemberItem : UIGridItem {
    public TextMesh Name;
    public TextMesh MsgText;
    public TextMesh EndTime;
    public tk2dClippedSprite Head;
    public TextMesh TextPos;
    public tk2dUIItem AlterBtn;
    public tk2dUIItem UIItem;
    public TipGuildManage ManageItem;

    GuildMemberData _data;

    TipGuildManage _tip;

    void Awake() {
        AlterBtn.OnClickUIItem += AlterBtn_OnClickUIItem;
        UIItem.OnClickUIItem += UIItem_OnClickUIItem;
    }

    void UIItem_OnClickUIItem(tk2dUIItem obj) {
        // The tip opens only when the viewer's guild_pos is 1, and never on the viewer's own row.
        if(mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_pos != 1 || _data.guild_member_one_data.player_id == mySingleton<PlayerInfo>.Instance.id) {
            return;
        }
        // Each click creates a fresh copy of the ManageItem prefab, parented to this row and
        // offset 460 units to the right.
        _tip = Instantiate(ManageItem) as TipGuildManage;
        _tip.transform.parent = this.transform;
        _tip.transform.localPosition = new Vector3(460, 0, 0);
        _tip.SetData(new ManageItemData() { play_id = _data.guild_member_one_data.player_id, nick = _data.guild_member_one_data.nick });
        _tip.Show();
    }

    void AlterBtn_OnClickUIItem(tk2dUIItem obj) {
        // Opens the shared input popup in member_msg mode, prefilled with this member's current
        // message.
        mySingleton<MyGuildManage>.Instance.setInputText(GuildInputType.member_msg, new InputTextData(_data.guild_member_one_data.msg, mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_changemsg"), mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_changemsg_1")));
    }

    protected override void DoSetData(IGridDataHolder data) {
        gameObject.SetActive(true);

        _data = data as GuildMemberData;
        Name.text = string.Format("Lv.{0}  {1}", _data.guild_member_one_data.level, _data.guild_member_one_data.nick);
        if(_data.guild_member_one_data.guild_pos == 1) {
            TextPos.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_memberitem_textpos1");
        }else {
            TextPos.text = string.Empty;
        }
        if(_data.guild_member_one_data.player_id == mySingleton<PlayerInfo>.Instance.id) {
            AlterBtn.gameObject.SetActive(true);
        }else {
            AlterBtn.gameObject.SetActive(false);
        }
        // The message is wrapped by BreakLine against this text mesh at a width of 200.
        MsgText.text = MyGuildManage.BreakLine(_data.guild_member_one_data.msg, MsgText, 200);

        // The coarsest non-zero TimeSpan component wins: 2 days 5 hours shows 2 with the day text,
        // 3 hours 10 minutes shows 3 with the hour text, and anything under one minute uses the
        // default text.
        TimeSpan _ts = GameUtility.GetDateTime(ServerTime.Time) - GameUtility.GetDateTime(_data.guild_member_one_data.last_login_time);
        if(_ts.Days > 0) {
            EndTime.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_member_endtime_day"), _ts.Days);
        }else if(_ts.Hours > 0) {
            EndTime.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_member_endtime_hour"), _ts.Hours);
        }else if(_ts.Minutes > 0) {
            EndTime.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_member_endtime_minutes"), _ts.Minutes);
        }else {
            EndTime.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_member_endtime_defult");
        }

        Head.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _data.guild_member_one_data.icon);
    }
}
/// <summary>
/// Tip payload holding the target member's player id and nick.
/// </summary>
public class ManageItemData : ITipData {

    public int play_id;
    public string nick;
}
